/*
 * Turns the process's command-line arguments into the form's command state (function, options,
 * file paths, connection, user and password) and into the global machine type and PLC or PD
 * communication settings, returning false as soon as an argument is rejected. The first argument
 * picks a PLC or PD target and Normal or Silent mode, or names a .zld, .znv or .ZNX file that
 * starts GUI-mode auto-download at once. For both targets the function keyword then picks its own
 * layout of options, paths and connection, and the connection string becomes serial, Bluetooth,
 * USB or Ethernet settings. An optional "-S" after \PLC or \HMI shifts every later index by one,
 * and any exception thrown while parsing is caught and reported as false.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Media;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;


using System.Net;

using Microsoft.VisualBasic.ApplicationServices;

using System.Windows.Forms;



using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Communication;

using DataFileManager.PLCCommunicationDetection;
using DataFileManager.Globals.Constants;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Returns true when the command line is accepted or absent, and false when it is rejected.
        /// On success it has set Mode, GlobalObjects.MachineType and, for most functions,
        /// CommandFunction, CommandOptions, CommandPath or CommandPaths, CommandConnection and the
        /// PLC or PD communication settings. Fields are written as parsing goes, so a false result
        /// can leave some of them partly filled.
        /// </summary>
        public bool CommandAnalyze()
        {
            // The whole parse runs inside this try. A missing argument (IndexOutOfRangeException),
            // a non-numeric port or baud rate (FormatException), a bad Substring range or a bad IP
            // address all end in the catch at the bottom, which returns false. Many checks below
            // rely on this instead of testing array length first.
            try
            {
                // Element 0 is the executable path, so real arguments start at index 1. Example:
                // "app.exe \PLC \download ..." gives [0] = app.exe, [1] = "\PLC", [2] =
                // "\download".
                string[] tmpCommandLineArray = System.Environment.GetCommandLineArgs();

                // Set to 1 only when "-S" follows \PLC or \HMI. Every index after the target word
                // is written as CommandSilentOption + n, so "\PLC -S \download" puts the function
                // at index 3 instead of 2. "\silent" selects Silent mode without this shift.
                int CommandSilentOption = 0;

                // Filled by GetCommandOptions and then used as the index of the first argument
                // after the options, which is where the path or connection is read from.
                int fileIndex = 0;

                // Clears the four string results so that a rejected or partial parse cannot keep
                // values from an earlier call. CommandPaths, CommandOptions and the flags are not
                // reset here.
                CommandUser = CommandPassword = CommandPath = CommandConnection = string.Empty;

                //コマンドライン解析はしない。メニューから起動する
                if (1 >= tmpCommandLineArray.Length)
                {
                    // With only the executable path there is nothing to analyse. The method
                    // reports success and the application starts from its menu with the current
                    // Mode and machine type.
                    return true;
                }

                // All keyword comparisons use string.Compare with ignoreCase true, so "\plc" and
                // "\PLC" both select the PLC target. Mode starts as Normal and switches to Silent
                // only if the next argument is "-S". If "\PLC" is the last argument, reading index
                // 2 throws and the method returns false.
                if (0 == string.Compare(tmpCommandLineArray[1], "\\PLC", true))
                {
                    this.Mode = ActiveMode.Normal;
                    GlobalObjects.MachineType = MachineType.PLC;

                    // "-S" is checked only in this position, directly after the target word.
                    // Setting CommandSilentOption here moves the function keyword and all later
                    // arguments one place to the right.
                    if (0 == string.Compare(tmpCommandLineArray[2], "-S", true))
                    {
                        this.Mode = ActiveMode.Silent;
                        CommandSilentOption = 1;
                    }
                }
                else if (0 == string.Compare(tmpCommandLineArray[1], "\\HMI", true))
                {
                    // \HMI selects the PD target, the same machine type as \normal and \silent,
                    // and adds the optional "-S" switch that shifts later arguments by one.
                    if (0 == string.Compare(tmpCommandLineArray[2], "-S", true))
                    {
                        GlobalObjects.MachineType = MachineType.PD;
                        this.Mode = ActiveMode.Silent;
                        CommandSilentOption = 1;
                    }
                    else
                    {
                        GlobalObjects.MachineType = MachineType.PD;
                        this.Mode = ActiveMode.Normal;
                    }
                }
                else if (0 == string.Compare(tmpCommandLineArray[1], "\\normal", true))
                {
                    // No "-S" check follows \normal, so the function keyword is always read from
                    // index 2.
                    GlobalObjects.MachineType = MachineType.PD;
                    this.Mode = ActiveMode.Normal;
                }
                else if (0 == string.Compare(tmpCommandLineArray[1], "\\silent", true))
                {
                    // Silent mode is set here without shifting indices: "\silent \download ..."
                    // reads the function from index 2, while "\HMI -S \download ..." reads it from
                    // index 3.
                    GlobalObjects.MachineType = MachineType.PD;
                    this.Mode = ActiveMode.Silent;
                }
                else
                {
                    // Any other first argument must be an existing file. Files arrive this way for
                    // automatic download, and only the extension decides the target. A first
                    // argument that is neither a keyword nor an existing file returns false.
                    if (File.Exists(tmpCommandLineArray[1]))
                    {
                        // 自動ダウンロードでファイルが送られて来た場合
                        if (0 == string.Compare(Path.GetExtension(tmpCommandLineArray[1]), ".zld", true))
                        {
                            // zldはPLC用
                            GlobalObjects.MachineType = MachineType.PLC;
                            // .zld starts the PLC target in GUI mode with IsAutoDownload set. The
                            // method returns here, so the function, connection and password
                            // parsing below never runs and any further arguments are ignored.
                            this.Mode = ActiveMode.GUI;
                            if (File.Exists(tmpCommandLineArray[1]))
                            {
                                this.CommandPath = tmpCommandLineArray[1];
                            }
                            else
                            {
                                return false;
                            }
                            //自動ダウンロードを行うかの判断のためのフラグ
                            this.IsAutoDownload = true;
                            return true;
                        }
                        else if (0 == string.Compare(Path.GetExtension(tmpCommandLineArray[1]), ".znv", true) || 0 == string.Compare(Path.GetExtension(tmpCommandLineArray[1]), ".ZNX", true))
                        {
                            //znv、ZNXはPD用
                            GlobalObjects.MachineType = MachineType.PD;
                            // Same as the .zld case but for the PD target. Both compares ignore
                            // case, so ".ZNV" and ".znx" are accepted as well.
                            this.Mode = ActiveMode.GUI;
                            if (File.Exists(tmpCommandLineArray[1]))
                            {
                                this.CommandPath = tmpCommandLineArray[1];
                            }
                            else
                            {
                                return false;
                            }
                            //自動ダウンロードを行うかの判断のためのフラグ
                            this.IsAutoDownload = true;
                            return true;
                        }
                        else
                        {
                            //それ以外の拡張子は対象外
                            return false;
                        }
                    }
                    else
                    {
                        // The first argument matched no keyword and is not an existing file, so
                        // the command line is rejected.
                        return false;
                    }
                }

                // Every path that reaches this point has set MachineType to PLC or PD, so exactly
                // one of the two target branches below runs. In the PLC branch the function
                // keyword comes from index CommandSilentOption + 2. If index 2 holds an existing
                // file instead, the launch is treated as shared: Mode becomes GUI, IsAutoConnect
                // is set and that file becomes CommandPath. The keyword chain below then falls
                // through to its final else without reading more arguments, and the method returns
                // true before connection parsing.
                if (MachineType.PLC == GlobalObjects.MachineType)
                {
                    //PLC用 
                    CommandFunction = tmpCommandLineArray[CommandSilentOption + 2];

                    //Sharedからの起動かどうかのフラグ
                    bool IsAutoConnectFlg = false;
                    //Sharedからの起動の場合は第2引数にパスが入っている
                    if (File.Exists(tmpCommandLineArray[2]))
                    {
                        //共有モードとして動作する
                        this.Mode = ActiveMode.GUI;

                        //オートコネクトさせる
                        this.IsAutoConnect = true;
                        //自動ダウンロードさせることに使うダウンロード対象のファイルパス
                        this.CommandPath = tmpCommandLineArray[2];
                        // This local flag makes the method return true right after the keyword
                        // chain, so a shared launch never needs a connection argument or "pass-"
                        // parameter. It can only be set when CommandSilentOption is 0, because
                        // with "-S" index 2 holds "-S" and not a file.
                        IsAutoConnectFlg = true;
                    }
                    else if (0 == string.Compare(CommandFunction, "\\download", true))
                    {
                        //download [/option] <PATH> <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // PLC download accepts exactly one option, and it must be "C" (any case).
                        // No option, two options, or any other letter rejects the line.
                        if (1 != CommandOptions.Length)
                        {
                            return false;
                        }
                        if (0 != string.Compare(CommandOptions[0], "C", true))
                        {
                            return false;
                        }

                        // The path is optional outside Silent mode. When it is given and exists,
                        // addCount becomes 1 so the connection is read from the next argument.
                        // Otherwise the argument at fileIndex is taken as the connection. Example
                        // without "-S": [4] = an existing .zld file, [5] = "COM3" gives
                        // CommandPath = [4] and CommandConnection = "COM3".
                        int addCount = 0;
                        if (File.Exists(tmpCommandLineArray[fileIndex]))
                        {
                            this.CommandPath = tmpCommandLineArray[fileIndex];
                            addCount++;
                        }
                        else if (this.Mode == ActiveMode.Silent)
                        {
                            //Silentモード時に、DownloadのPATHが存在しない時点で終了させる
                            return false;
                        }

                        // If nothing follows the options, this index is past the end of the array,
                        // it throws, and the catch returns false.
                        CommandConnection = tmpCommandLineArray[fileIndex + addCount];
                    }
                    else if (0 == string.Compare(CommandFunction, "\\upload", true))
                    {
                        //upload [/option] <PATH> <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // At least one option is required, and every option must be "P".
                        // hasProgramOption records that "P" was seen.
                        if (0 == CommandOptions.Length)
                        {
                            // An empty option list is rejected before the loop. Inside the loop
                            // any option other than "P" returns false at once, so by the final
                            // check the options are a non-empty run of "P".
                            return false;
                        }
                        bool hasProgramOption = false;
                        foreach (string optionchar in CommandOptions)
                        {
                            if (0 == string.Compare(optionchar, "P", true))
                            {
                                hasProgramOption = true;
                            }
                            if (0 != string.Compare(optionchar, "P", true))
                            {
                                return false;
                            }
                        }
                        if (!hasProgramOption)
                        {
                            return false;
                        }

                        //ファイルパスが指定されているか
                        if (Directory.Exists(tmpCommandLineArray[fileIndex]))
                        {
                            // Upload saves into a folder, so the path must be an existing
                            // directory, not a file. When it is, the connection is the next
                            // argument.
                            CommandPath = tmpCommandLineArray[fileIndex];
                            CommandConnection = tmpCommandLineArray[fileIndex + 1];
                        }
                        else
                        {
                            if (Mode == ActiveMode.Silent)
                            {
                                //Silentモード時に、UploadのPATHが存在しない時点で終了させる
                                return false;
                            }
                            // Without an existing directory, a non-Silent upload keeps CommandPath
                            // empty and takes the argument at fileIndex as the connection.
                            CommandConnection = tmpCommandLineArray[fileIndex];
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\initialize", true))
                    {
                        //initialize [/option] <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // PLC initialize takes exactly one option, "LK" or "E", followed directly
                        // by the connection. There is no path argument.
                        if (1 != CommandOptions.Length)
                        {
                            return false;
                        }
                        if (0 != string.Compare(CommandOptions[0], "LK", true) &&
                            0 != string.Compare(CommandOptions[0], "E", true))
                        {
                            return false;
                        }
                        // The connection is the argument right after the single option. A missing
                        // argument throws, and the catch returns false.
                        CommandConnection = tmpCommandLineArray[fileIndex];
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_download", true))
                    {
                        //cf_download [/option] <PATH...> <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);
                        // PLC cf_download takes exactly one option: "U", "LR", or one that
                        // IsMQTTorServerFunctionTargetCommandOption accepts.
                        if (1 != CommandOptions.Length)
                        {
                            return false;
                        }
                        if (0 != string.Compare(CommandOptions[0], "U", true) &&
                            0 != string.Compare(CommandOptions[0], "LR", true)
                            && IsMQTTorServerFunctionTargetCommandOption(CommandOptions[0]) == false)
                        {
                            return false;
                        }

                        //パス指定のインデックス
                        int fileIndexCount = 4;

                        // Paths are read from CommandSilentOption + 4, the position right after a
                        // single option argument at CommandSilentOption + 3. The fileIndex set by
                        // GetCommandOptions is not used in this branch. For an MQTT or server
                        // option at most one path is taken, and only if that file exists.
                        // fileIndexCount then moves past it so that the connection is read from
                        // the following argument.
                        if (IsMQTTorServerFunctionTargetCommandOption(
                             CommandOptions[0]))
                        {
                            //MQTTやHTTPの場合は、パスは1つのみ指定できる
                            if (File.Exists(tmpCommandLineArray[CommandSilentOption + fileIndexCount]))
                            {
                                // If the argument at CommandSilentOption + 4 is not an existing
                                // file, nothing is added and fileIndexCount stays at 4. In that
                                // case the same argument is read below as the connection.
                                this.CommandPaths.Add(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                fileIndexCount++;
                            }
                        }
                        else
                        {
                            //その他の通信は、複数のパスを指定できる
                            for (; fileIndexCount < tmpCommandLineArray.Length; fileIndexCount++)
                            {
                                //ファイルが存在するかを確認する
                                if (File.Exists(tmpCommandLineArray[CommandSilentOption + fileIndexCount]))
                                {
                                    // Each argument that is an existing file is added as given. An
                                    // existing file is added even if a wildcard earlier in the
                                    // list already added it, because the duplicate check applies
                                    // only to wildcard matches.
                                    this.CommandPaths.Add(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                }
                                else
                                {
                                    //* 指定の場合は一致するファイルをすべて追加する
                                    //ディレクトリ名がなければパスの指定は終わり
                                    string soureceDirectory =
                                        Path.GetDirectoryName(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                    // An argument that is not an existing file is read as a
                                    // possible wildcard. If it has no directory part, the path
                                    // list ends, and that argument becomes the connection. Example
                                    // without "-S": [4] = C:\d\a.zld (exists), [5] = C:\d\b*.zld,
                                    // [6] = 192.168.0.10. Index 4 is added, index 5 adds every
                                    // match in C:\d, and index 6 has no directory, so the loop
                                    // breaks with fileIndexCount = 6.
                                    if (string.IsNullOrEmpty(soureceDirectory))
                                    {
                                        break;
                                    }
                                    // A wildcard becomes a regex by escaping the name and turning
                                    // "*" into ".*". The pattern is anchored at both ends, so
                                    // "a*.zld" matches only names that start with "a" and end
                                    // with ".zld".
                                    string searchRule =
                                        "^" + Regex.Escape(Path.GetFileName(tmpCommandLineArray[CommandSilentOption + fileIndexCount])).Replace("\\*", ".*") + "$";
                                    // If the directory part does not exist, Directory.GetFiles
                                    // throws DirectoryNotFoundException and the method returns
                                    // false. A directory that exists but has no matching files
                                    // adds nothing, and the loop goes on to the next argument.
                                    foreach (string tmp in Directory.GetFiles(soureceDirectory))
                                    {
                                        if (Regex.IsMatch(Path.GetFileName(tmp), searchRule, RegexOptions.IgnoreCase))
                                        {
                                            // Matches are compared ignoring case, and a file
                                            // already in CommandPaths is not added again, so two
                                            // patterns that overlap add each file once.
                                            if (!CommandPaths.Contains(tmp))
                                            {
                                                this.CommandPaths.Add(tmp);
                                            }
                                        }
                                    }
                                }
                            }


                        }

                        //Silentモード時に、DownloadのPATHが存在しない時点で終了させる
                        if (Mode == ActiveMode.Silent)
                        {
                            //0個だったら
                            if (0 == this.CommandPaths.Count)
                            {
                                // In Silent mode at least one path must have been collected.
                                // Otherwise an empty list is allowed and the download target is
                                // chosen later.
                                return false;
                            }
                        }

                        // The connection is the argument where path collection stopped. If every
                        // remaining argument was taken as a path, fileIndexCount has reached the
                        // array length, this read throws, and the catch returns false.
                        CommandConnection = tmpCommandLineArray[CommandSilentOption + fileIndexCount];
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_upload", true))
                    {
                        //cf_upload [/option] <PATH> <CONNECTION>
                        //cf_upload /SFDF /SD<path> <PATH> <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);
                        // PLC cf_upload needs at least one option. Every option must be one of L,
                        // R, LD, T, SFDF or ALL, and SFDF is allowed only as the sole option.
                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        foreach (string param in CommandOptions)
                        {
                            if (0 != string.Compare(param, "L", true) &&
                                0 != string.Compare(param, "R", true) &&
                                0 != string.Compare(param, "LD", true) &&
                                0 != string.Compare(param, "T", true) &&
                                0 != string.Compare(param, "SFDF", true) &&
                                0 != string.Compare(param, "ALL", true)
                                )
                            {
                                return false;
                            }
                            // SFDF selects a layout with an extra "/SD<source>" argument, so it
                            // cannot be combined with the other targets.
                            if (0 == string.Compare(param, "SFDF", true) &&
                                CommandOptions.Length != 1)
                            {
                                //SFDFが存在していてコマンドオプションが1個では無い場合はInValid
                                return false;
                            }
                        }

                        //ファイルパスが指定されているか
                        if (Directory.Exists(tmpCommandLineArray[fileIndex]) && CommandOptions[0] != "SFDF")
                        {
                            // For the non-SFDF options an existing target directory is expected at
                            // fileIndex, with the connection right after it.
                            CommandPath = tmpCommandLineArray[fileIndex];
                            CommandConnection = tmpCommandLineArray[fileIndex + 1];
                        }
                        else if (CommandOptions[0] == "SFDF" && Directory.Exists(tmpCommandLineArray[fileIndex + 1]))
                        {
                            // In the SFDF layout, fileIndex holds "/SD" followed by the source
                            // path, then the existing target directory, then the connection. The
                            // prefix check is case-sensitive. An argument shorter than three
                            // characters makes Substring throw, which the catch turns into false.
                            if (tmpCommandLineArray[fileIndex].Substring(0, 3) != "/SD")
                            {
                                //[0] = /SD<path>となる
                                return false;
                            }
                            // SourcePath keeps everything after the "/SD" prefix. Example:
                            // "/SD/log/day1.csv" gives SourcePath "/log/day1.csv".
                            this.SourcePath = tmpCommandLineArray[fileIndex].Substring(3);

                            this.CommandPath = tmpCommandLineArray[fileIndex + 1];
                            // Worked check for the limits below. For SourcePath "/log/day1.csv",
                            // LastIndexOf("/") is 4, so the directory part is "/log" (4
                            // characters) and the file name is "day1.csv" (8 characters). Both are
                            // within the 1024 and 128 limits, so the line is accepted. Only "/"
                            // counts as a separator here; "\" does not.
                            this.CommandConnection = tmpCommandLineArray[fileIndex + 2];
                            // The directory part may be at most 1024 characters long. If
                            // SourcePath has no "/", LastIndexOf returns -1, Substring throws, and
                            // the result is false.
                            if (SourcePath.Substring(0, SourcePath.LastIndexOf("/")).Length > 1024)
                            {
                                //ディレクトリ名が長すぎればFALSE
                                return false;
                            }
                            else if (SourcePath.Substring(SourcePath.LastIndexOf("/") + 1).Length > 128)
                            {
                                //ファイル名が128文字超えならFALSE
                                return false;
                            }
                        }
                        else
                        {
                            // This branch covers a missing or non-directory path and an SFDF
                            // layout whose target directory does not exist. Silent mode rejects
                            // both. Otherwise the argument at fileIndex becomes the connection and
                            // CommandPath stays empty.
                            if (Mode == ActiveMode.Silent)
                            {
                                //Silentモード時に、CF_UploadのPATHが存在しない時点で終了させる
                                return false;
                            }
                            CommandConnection = tmpCommandLineArray[fileIndex];
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_initialize", true))
                    {
                        //cf_initialize [/option] <CONNECTION>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // PLC cf_initialize needs at least one option, and each must be L, R or T.
                        // The connection follows the options directly, with no path.
                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        foreach (string param in CommandOptions)
                        {
                            if (0 != string.Compare(param, "L", true) &&
                                0 != string.Compare(param, "R", true) &&
                                0 != string.Compare(param, "T", true))
                            {
                                //初期化コマンドオプションが存在しない場合はInValid
                                return false;
                            }
                        }
                        // A missing connection argument throws here and ends in false through the
                        // catch.
                        CommandConnection = tmpCommandLineArray[fileIndex];
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_format", true))
                    {
                        //cf_format <CONNECTION> 
                        CommandConnection = tmpCommandLineArray[CommandSilentOption + 3];
                    }
                    else
                    {
                        // Any other keyword must contain "\read_[" or "\write_[" (any case). In
                        // the C# source the pattern "\\\\read_\\[" is the regex \\read_\[, which
                        // matches that literal text anywhere in the argument. A keyword that
                        // matches neither returns false.
                        if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                            "\\\\read_\\[", RegexOptions.IgnoreCase))
                        {
                            //read_ [PLC DEVICE] <保存ディレクトリ名>　<CONNECTION>
                            int addFlg = 0;
                            // fileCountID is the offset, from CommandSilentOption, of the argument
                            // after the device specification. It is 3 when the keyword holds the
                            // whole specification and 4 when the specification took one more
                            // argument.
                            int fileCountID = 3;

                            // The pattern requires one or two letters, an optional space, digits,
                            // "]_" and more digits, for example "\read_[D100]_10". Because of
                            // IgnoreCase, lowercase device letters also match. The pattern is not
                            // anchored, so text after the match is not checked here.
                            if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[[A-Z]{1,2} ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase))
                            {
                                fileCountID = 3;
                            }
                            else
                            {
                                //PLC DEVICE属性の取得
                                CommandFunction += " " + tmpCommandLineArray[CommandSilentOption + 3];
                                // When the device specification contains a space, the shell splits
                                // it into two arguments. Joining the next argument with a single
                                // space rebuilds it: "\read_[D" plus "100]_10" becomes "\read_[D
                                // 100]_10", which matches. The joined text stays in
                                // CommandFunction for the device check below. If the joined string
                                // still fails, the line is rejected.
                                if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[[A-Z]{1,2} ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase))
                                {
                                    fileCountID = 4;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            //保存ディレクトリが指定されているか
                            if (string.Empty != Path.GetDirectoryName(tmpCommandLineArray[CommandSilentOption + fileCountID]) &&
                                !Directory.Exists(tmpCommandLineArray[CommandSilentOption + fileCountID]))
                            {
                                CommandPath = tmpCommandLineArray[CommandSilentOption + fileCountID];
                                addFlg = 1;
                            }
                            else
                            {
                                // Without a usable save path, Silent mode rejects the line. Other
                                // modes continue with an empty CommandPath.
                                if (Mode == ActiveMode.Silent)
                                {
                                    //Silentモード時に、PATHが存在しない時点で終了させる
                                    return false;
                                }
                            }

                            //DEVICEの設定属性が正常かどうかを判断する
                            if (!CommandAnalyzeCheckDevice(CommandFunction))
                            {
                                // CommandAnalyzeCheckDevice receives the whole CommandFunction,
                                // including any argument joined on above. A false result rejects
                                // the line.
                                return false;
                            }
                            // The connection follows the device specification and, if one was
                            // accepted, the save path.
                            CommandConnection = tmpCommandLineArray[CommandSilentOption + fileCountID + addFlg];
                        }
                        else if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                            "\\\\write_\\[", RegexOptions.IgnoreCase))
                        {
                            //write_ [PLC DEVICE] <ファイルパス>　<CONNECTION>

                            int addFlg = 0;
                            int fileCountID = 3;

                            // The write keyword gets the same two-step device matching as read_:
                            // first the keyword alone, then the keyword joined with the next
                            // argument, which sets fileCountID to 4.
                            if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[[A-Z]{1,2} ?[0-9]*\\]_[0-9]", RegexOptions.IgnoreCase))
                            {
                                fileCountID = 3;
                            }
                            else
                            {
                                //Write属性の取得
                                CommandFunction += " " + tmpCommandLineArray[CommandSilentOption + 3];
                                if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[[A-Z]{1,2} ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase))
                                {
                                    fileCountID = 4;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            //書き込みファイル名が指定されているか
                            if (File.Exists(tmpCommandLineArray[CommandSilentOption + fileCountID + addFlg]))
                            {
                                // For write the argument after the device specification must be an
                                // existing file to become CommandPath. addFlg then moves the
                                // connection one place right.
                                CommandPath = tmpCommandLineArray[CommandSilentOption + fileCountID + addFlg];
                                addFlg++;
                            }
                            else
                            {
                                if (Mode == ActiveMode.Silent)
                                {
                                    //Silentモード時に、PATHが存在しない時点で終了させる
                                    return false;
                                }
                            }

                            //DEVICEの設定属性が正常かどうかを判断する
                            if (!CommandAnalyzeCheckDevice(CommandFunction))
                            {
                                return false;
                            }
                            // The connection is read after the device specification and the
                            // optional write file. A missing argument throws, and the catch
                            // returns false.
                            CommandConnection = tmpCommandLineArray[CommandSilentOption + fileCountID + addFlg];
                        }
                        else
                        {
                            return false;
                        }
                    }
                    
                    //Sharedの場合はここで処理は終了
                    if (IsAutoConnectFlg)
                    {
                        // The shared launch stops here with success, so its connection settings
                        // come from elsewhere and the "pass-" scan below is skipped.
                        return true;
                    }

                    //Comportが含まれているので判定
                    if (0 <= CommandConnection.IndexOf("COM"))
                    {
                        //COM2:BAUDRATE:7(8):0(無し)1(奇数)2(偶数):1(1STOP)2(2STOP)
                        //COM2:BLUETOOTH

                        //BLUETOOTHチェック
                        int CommandConnectionColonPos = CommandConnection.IndexOf(":");
                        // A connection containing the upper-case text "COM" is treated as serial.
                        // The forms are "COMn:BLUETOOTH", "COMn:baud:databits:parity:stopbits", or
                        // just "COMn", which triggers automatic detection. "USB" is matched next,
                        // and anything else is parsed as an IP address with an optional port.
                        bool IsBluetooth = false;
                        // Everything after the first colon must be "BLUETOOTH", compared ignoring
                        // case. With no colon, IndexOf returns -1 and Substring(0) compares the
                        // whole string, so "COM3" is not Bluetooth.
                        if (0 == string.Compare(CommandConnection.Substring(CommandConnectionColonPos + 1), "BLUETOOTH", true))
                        {
                            //通信様式がBluetooth通信の場合
                            IsBluetooth = true;
                        }

                        // Over a cable (non-Bluetooth serial) the four cf_ functions are rejected,
                        // even when the port string is otherwise valid.
                        if (!IsBluetooth)
                        {
                            if (0 == string.Compare(CommandFunction, "\\cf_download", true) ||
                                0 == string.Compare(CommandFunction, "\\cf_upload", true) ||
                                0 == string.Compare(CommandFunction, "\\cf_format", true) ||
                                0 == string.Compare(CommandFunction, "\\cf_initialize", true))
                            {
                                //ケーブルによるCF関数のデータ送受信は禁止しているのでここで落とす。
                                return false;
                            }
                        }



                        //Connection用設定値を格納
                        GlobalObjects.PLCCommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
                        // All three serial forms below share the Serial connection type with USB
                        // CDC switched off. This is written before the port is validated, so a
                        // rejected port still leaves these two settings changed.
                        GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed = false;

                        if (IsBluetooth)
                        {
                            /////////////////////////////////////////////////////
                            //Bluetooth Communication
                            /////////////////////////////////////////////////////
                            int CommandConnectionPos = CommandConnection.IndexOf(":");
                            // The port name is the text before the first colon. The number after
                            // the three-letter prefix must be an integer. Example:
                            // "COM2:BLUETOOTH" gives PortIndex "COM2" and port number 2. Text that
                            // is not a number throws and ends in false.
                            string PortIndex = CommandConnection.Substring(0, CommandConnectionPos);
                            int CommandConnection_Port = int.Parse(PortIndex.Substring(3));
                            // The port number must lie between 1 and Constant.MaxCOMPorts
                            // inclusive. COMPort stores the name string, such as "COM2", not the
                            // number.
                            if (CommandConnection_Port < 1 || Constant.MaxCOMPorts < CommandConnection_Port)
                            {
                                return false;
                            }

                            //PC-Link setting
                            GlobalObjects.PLCCommSettings.SerialComm.COMPort = PortIndex;
                            //Bluetoothの場合は115200
                            GlobalObjects.PLCCommSettings.SerialComm.BaudRate = 115200;
                            //Bluetoothの場合は7BIT
                            GlobalObjects.PLCCommSettings.SerialComm.DataBits = 7;
                            //Bluetoothの場合は無し
                            GlobalObjects.PLCCommSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.None;
                            //Bluetoothの場合は1STOP
                            GlobalObjects.PLCCommSettings.SerialComm.StopBits = 1;
                            // Bluetooth ignores any serial parameters: it always uses 115200 baud,
                            // 7 data bits, no parity, 1 stop bit, device number 0 and a one-to-one
                            // network.
                            GlobalObjects.PLCCommSettings.SerialComm.DeviceNumber = 0;

                            GlobalObjects.PLCCommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
                        }
                        else if (0 <= CommandConnection.IndexOf(":"))
                        {
                            /////////////////////////////////////////////////////
                            //ケーブル Communication
                            /////////////////////////////////////////////////////
                            int CommandConnectionPos = CommandConnection.IndexOf(":");
                            //コミポート　数字
                            string PortIndex = CommandConnection.Substring(0, CommandConnectionPos);
                            // In the cable form each field sits between consecutive colons. If a
                            // colon is missing, a later IndexOf returns -1, the computed Substring
                            // length is negative and throws, and the line is rejected.
                            int CommandConnection_Port = int.Parse(PortIndex.Substring(3));
                            if (CommandConnection_Port < 1 || Constant.MaxCOMPorts < CommandConnection_Port)
                            {
                                return false;
                            }

                            //ボーレート
                            int CommandConnectionPosNext = CommandConnection.IndexOf(":", CommandConnectionPos + 1);
                            // Worked example for "COM2:9600:7:2:1": the colons sit at 4, 9, 11 and
                            // 13. The baud rate is Substring(5, 4) = "9600", data bits
                            // Substring(10, 1) = "7", parity Substring(12, 1) = "2" and stop bits
                            // Substring(14) = "1". Only the eight listed baud rates, 1200 to
                            // 115200, are accepted.
                            int CommandConnection_BaudRate = int.Parse(CommandConnection.Substring(CommandConnectionPos + 1, CommandConnectionPosNext - (CommandConnectionPos + 1)));
                            if (CommandConnection_BaudRate != 115200 && CommandConnection_BaudRate != 57600 && 
                                CommandConnection_BaudRate != 38400 && CommandConnection_BaudRate != 19200 &&
                                CommandConnection_BaudRate != 9600 && CommandConnection_BaudRate != 4800 &&
                                CommandConnection_BaudRate != 2400 && CommandConnection_BaudRate != 1200)
                            {
                                //対応していないボーレートはNG
                                return false;
                            }

                            //データビット
                            int CommandConnectionPosNext2 = CommandConnection.IndexOf(":", CommandConnectionPosNext + 1);
                            // Data bits must be 7 or 8. Any other number rejects the line, and
                            // text that is not a number throws.
                            int CommandConnection_DataBit = int.Parse(CommandConnection.Substring(CommandConnectionPosNext + 1, CommandConnectionPosNext2 - (CommandConnectionPosNext + 1)));
                            if (CommandConnection_DataBit != 7 &&
                                CommandConnection_DataBit != 8)
                            {
                                //対応していないデータビットはNG
                                return false;
                            }

                            //パリティビット
                            int CommandConnectionPosNext3 = CommandConnection.IndexOf(":", CommandConnectionPosNext2 + 1);
                            int CommandConnection_Parity = int.Parse(CommandConnection.Substring(CommandConnectionPosNext2 + 1, CommandConnectionPosNext3 - (CommandConnectionPosNext2 + 1)));
                            CommunicationSettings.Parity ParityBit;
                            // The parity digit maps 0 to None, 1 to Odd and 2 to Even. Any other
                            // number returns false, so ParityBit is always assigned when execution
                            // continues.
                            switch (CommandConnection_Parity)
                            {
                                case 0:
                                    ParityBit = CommunicationSettings.Parity.None;
                                    break;
                                case 1:
                                    ParityBit = CommunicationSettings.Parity.Odd;
                                    break;
                                case 2:
                                    ParityBit = CommunicationSettings.Parity.Even;
                                    break;
                                default:
                                    return false;
                            }

                            //ストップビット
                            int CommandConnection_StopBit = int.Parse(CommandConnection.Substring(CommandConnectionPosNext3 + 1));
                            // The stop-bit field runs to the end of the string and must be 1 or 2.
                            // A trailing extra field such as "1:x" is not a number, so it throws
                            // and ends in false.
                            if (CommandConnection_StopBit != 1 &&
                                CommandConnection_StopBit != 2)
                            {
                                //対応していないストップビットはNG
                                return false;
                            }

                            //PC-Link setting
                            GlobalObjects.PLCCommSettings.SerialComm.COMPort = PortIndex;
                            // Settings are written only after every field has passed its check.
                            // Device number 0 and the one-to-one network are fixed for the cable
                            // form too.
                            GlobalObjects.PLCCommSettings.SerialComm.BaudRate = CommandConnection_BaudRate;
                            GlobalObjects.PLCCommSettings.SerialComm.DataBits = CommandConnection_DataBit;
                            GlobalObjects.PLCCommSettings.SerialComm.ParitySelected = ParityBit;
                            GlobalObjects.PLCCommSettings.SerialComm.StopBits = CommandConnection_StopBit;
                            GlobalObjects.PLCCommSettings.SerialComm.DeviceNumber = 0;
                            GlobalObjects.PLCCommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;

                        }
                        else
                        {

                            /////////////////////////////////////////////////////
                            //ポートのみ指定 Communication
                            /////////////////////////////////////////////////////

                            //ポート番号が数字かどうかを確認する
                            int.Parse(CommandConnection.Substring(3));

                            //通信設定を自動検出する
                            CommunicationAutoDetection autoDetection;
                            // With only "COMn" given, the number after "COM" is parsed just to
                            // reject non-numeric text. The result is discarded and detection is
                            // left to CommunicationAutoDetection. It is built with a second
                            // argument of true only in Silent mode. It is shown and then searches
                            // using the port string.
                            if (Mode == ActiveMode.Silent)
                            {
                                autoDetection = new CommunicationAutoDetection(true, true);
                            }
                            else
                            {
                                autoDetection = new CommunicationAutoDetection(true, false);
                            }
                            autoDetection.Show();
                            autoDetection.ExecuteSearchForPortNum(CommandConnection);
                        }
                    }
                    else if (0 == string.Compare(CommandConnection, "USB", true))
                    {
                        // "USB" in any case selects the serial connection type with USB CDC
                        // switched on. No port or address is parsed.
                        GlobalObjects.PLCCommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
                        GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed = true;
                    }
                    else
                    {
                        string ipAddress = CommandConnection;
                        int portNo = Constant.EtherPortNumForMaintenance;
                        int colonIndex = CommandConnection.IndexOf(":");
                        if (0 <= colonIndex)
                        {
                            portNo = int.Parse(CommandConnection.Substring(colonIndex + 1));
                            ipAddress = CommandConnection.Substring(0, colonIndex);
                        }

                        // IPAddress.Parse serves only as validation, and its result is discarded.
                        // An invalid address throws FormatException, the line is rejected, and the
                        // Ethernet settings below stay unchanged.
                        IPAddress.Parse(ipAddress);

                        GlobalObjects.PLCCommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                        GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = ipAddress;
                        GlobalObjects.PLCCommSettings.EthernetComm.Port = portNo;
                    }

                    //パスワード指定
                    foreach (string param in tmpCommandLineArray)
                    {
                        // Every argument is scanned, not just those after the connection. Any
                        // argument starting with "pass-" and longer than five characters sets
                        // CommandPassword to the rest, so the last one wins. "pass-abc" gives
                        // "abc", and a bare "pass-" is ignored. This prefix test is
                        // case-sensitive, unlike the PD branch.
                        if (param.StartsWith("pass-")
                            && 5 < param.Length)
                        {
                            this.CommandPassword = param.Substring(5);
                        }
                    }


                }
                else if (MachineType.PD == GlobalObjects.MachineType)
                {
                    //PD用
                    //<MODE> [/option] <PATH> <IP:Port|USB> [user-login] [pass-password]
                    CommandFunction = tmpCommandLineArray[CommandSilentOption + 2];
                    // The PD branch reads the function from index CommandSilentOption + 2, like
                    // the PLC branch, but most functions here only move fileIndex to the
                    // connection argument. The connection and the optional user and password are
                    // then read at one shared point after the keyword chain.
                    if (0 == string.Compare(CommandFunction, "\\download", true))
                    {
                        //download [/option] <PATH>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        // PD download options must come from C, CR, CF, CK, CA, CL, COP and RN.
                        // c_opt records "C" and o_opt records any of CR, CF, CK, CA, CL or COP.
                        // Having both returns false, so "C" may be combined only with "RN".
                        bool c_opt = false, o_opt = false;
                        foreach (string optionchar in CommandOptions)
                        {
                            if (0 != string.Compare(optionchar, "C", true) &&
                                0 != string.Compare(optionchar, "CR", true) &&
                                0 != string.Compare(optionchar, "CF", true) &&
                                0 != string.Compare(optionchar, "CK", true) &&
                                0 != string.Compare(optionchar, "CA", true) &&
                                0 != string.Compare(optionchar, "CL", true) &&
                                0 != string.Compare(optionchar, "COP", true) &&
                                0 != string.Compare(optionchar, "RN", true)
                                )
                            {
                                return false;
                            }
                            else if (0 == string.Compare(optionchar, "CR", true) ||
                                0 == string.Compare(optionchar, "CF", true) ||
                                0 == string.Compare(optionchar, "CK", true) ||
                                0 == string.Compare(optionchar, "CA", true) ||
                                0 == string.Compare(optionchar, "CL", true) ||
                                0 == string.Compare(optionchar, "COP", true)
                                )
                            {
                                o_opt = true;
                            }
                            else if (0 == string.Compare(optionchar, "C", true))
                            {
                                c_opt = true;
                            }

                            // The conflict is checked after each option, so the line is rejected
                            // as soon as the second kind appears, whichever order they come in.
                            if (o_opt && c_opt)
                            {
                                return false;
                            }
                        }

                        //ファイルパスが指定されているか
                        int addFlg = 0;
                        // An existing file at fileIndex becomes CommandPath. Adding addFlg moves
                        // fileIndex past it, so fileIndex always ends on the connection. Without
                        // the file, Silent mode rejects the line and other modes read the
                        // connection from the same index.
                        if (File.Exists(tmpCommandLineArray[fileIndex]))
                        {
                            CommandPath = tmpCommandLineArray[fileIndex];
                            addFlg = 1;
                        }
                        else
                        {
                            if (Mode == ActiveMode.Silent)
                            {
                                //Silentモード時に、DownloadのPATHが存在しない時点で終了させる
                                return false;
                            }
                        }
                        fileIndex += addFlg;
                    }
                    else if (0 == string.Compare(CommandFunction, "\\upload", true))
                    {
                        //upload  [/option] <PATH>
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);
                        // PD upload options must come from P, R, C, W, A, L, OP and ALL. At least
                        // one of P, A, L, OP or ALL must be present, so R, C or W alone (or
                        // together) are rejected.
                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        bool hasUploadTargetOption = false;
                        foreach (string optionchar in CommandOptions)
                        {
                            if (0 == string.Compare(optionchar, "P", true) ||
                                0 == string.Compare(optionchar, "A", true) ||
                                0 == string.Compare(optionchar, "L", true) ||
                                0 == string.Compare(optionchar, "OP", true) ||
                                0 == string.Compare(optionchar, "ALL", true)
                                )
                            {
                                hasUploadTargetOption = true;
                            }
                            if (0 != string.Compare(optionchar, "P", true) &&
                                0 != string.Compare(optionchar, "R", true) &&
                                0 != string.Compare(optionchar, "C", true) &&
                                0 != string.Compare(optionchar, "W", true) &&
                                0 != string.Compare(optionchar, "A", true) &&
                                0 != string.Compare(optionchar, "L", true) &&
                                0 != string.Compare(optionchar, "OP", true) &&
                                0 != string.Compare(optionchar, "ALL", true)
                                )
                            {
                                return false;
                            }
                        }
                        if (!hasUploadTargetOption)
                        {
                            return false;
                        }

                        //ファイルパスが指定されているか
                        if (Directory.Exists(tmpCommandLineArray[fileIndex]))
                        {
                            // An existing directory at fileIndex becomes the upload target, and
                            // fileIndex moves to the connection argument after it.
                            CommandPath = tmpCommandLineArray[fileIndex];
                            fileIndex++;
                        }
                        else
                        {
                            if (Mode == ActiveMode.Silent)
                            {
                                //Silentモード時に、UploadのPATHが存在しない時点で終了させる
                                return false;
                            }
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\initialize", true))
                    {
                        //initialize [/option] 
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // PD initialize takes exactly one option from ALL, A, L, OP, LK, CD and E.
                        // fileIndex stays where GetCommandOptions left it, which is the
                        // connection.
                        if (1 != CommandOptions.Length)
                        {
                            //対象不在による不成立
                            return false;
                        }
                        if (0 != string.Compare(CommandOptions[0], "ALL", true) &&
                            0 != string.Compare(CommandOptions[0], "A", true) &&
                            0 != string.Compare(CommandOptions[0], "L", true) &&
                            0 != string.Compare(CommandOptions[0], "OP", true) &&
                            0 != string.Compare(CommandOptions[0], "LK", true) &&
                            0 != string.Compare(CommandOptions[0], "CD", true) &&
                            0 != string.Compare(CommandOptions[0], "E", true)
                            )
                        {
                            //対象不在による不成立
                            return false;
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_download", true))
                    {
                        //cf_download [/option] <PATH...> 
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);
                        // PD cf_download takes exactly one option: one of the twelve listed
                        // letters or letter pairs, or one that
                        // IsMQTTorServerFunctionTargetCommandOption accepts.
                        if (1 != CommandOptions.Length)
                        {
                            return false;
                        }
                        if (0 != string.Compare(CommandOptions[0], "R", true) &&
                            0 != string.Compare(CommandOptions[0], "U", true) &&
                            0 != string.Compare(CommandOptions[0], "C", true) &&
                            0 != string.Compare(CommandOptions[0], "T", true) &&
                            0 != string.Compare(CommandOptions[0], "W", true) &&
                            0 != string.Compare(CommandOptions[0], "X", true) &&
                            0 != string.Compare(CommandOptions[0], "LD", true) &&
                            0 != string.Compare(CommandOptions[0], "LR", true) &&
                            0 != string.Compare(CommandOptions[0], "A", true) &&
                            0 != string.Compare(CommandOptions[0], "Y", true) &&
                            0 != string.Compare(CommandOptions[0], "M", true) &&
                            0 != string.Compare(CommandOptions[0], "G", true)
                            && !IsMQTTorServerFunctionTargetCommandOption(CommandOptions[0])
                            )
                        {
                            return false;
                        }
                        // Path collection works as in the PLC cf_download branch. It starts at
                        // CommandSilentOption + 4, takes at most one existing file for MQTT or
                        // server options, and otherwise takes files and wildcard matches until an
                        // argument has no directory part.
                        int fileIndexCount = 4;
                        if (IsMQTTorServerFunctionTargetCommandOption(
                             CommandOptions[0]))
                        {
                            //MQTTやHTTPの場合は、パスは1つのみ指定できる
                            if (File.Exists(tmpCommandLineArray[CommandSilentOption + fileIndexCount]))
                            {
                                this.CommandPaths.Add(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                fileIndexCount++;
                            }
                        }
                        else
                        {
                            //その他の通信は、複数のパスを指定できる
                            for (; fileIndexCount < tmpCommandLineArray.Length; fileIndexCount++)
                            {
                                //ファイルが存在するかを確認する
                                if (File.Exists(tmpCommandLineArray[CommandSilentOption + fileIndexCount]))
                                {
                                    this.CommandPaths.Add(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                }
                                else
                                {
                                    //* 指定の場合は一致するファイルをすべて追加する
                                    //ディレクトリ名がなければパスの指定は終わり
                                    string soureceDirectory = Path.GetDirectoryName(tmpCommandLineArray[CommandSilentOption + fileIndexCount]);
                                    if (string.IsNullOrEmpty(soureceDirectory))
                                    {
                                        break;
                                    }
                                    string searchRule = "^" + Regex.Escape(Path.GetFileName(tmpCommandLineArray[CommandSilentOption + fileIndexCount])).Replace("\\*", ".*") + "$";
                                    foreach (string tmp in Directory.GetFiles(soureceDirectory))
                                    {
                                        if (Regex.IsMatch(Path.GetFileName(tmp), searchRule, RegexOptions.IgnoreCase))
                                        {
                                            if (!CommandPaths.Contains(tmp))
                                            {
                                                this.CommandPaths.Add(tmp);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        //Silentモード時に、DownloadのPATHが存在しない時点で終了させる
                        if (Mode == ActiveMode.Silent)
                        {
                            //0個だったら
                            if (0 == this.CommandPaths.Count)
                            {
                                return false;
                            }
                        }
                        // fileIndex is set to where path collection stopped, so the shared code
                        // below reads the connection from there. If every remaining argument was
                        // consumed as a path, that read is past the end, it throws, and the line
                        // is rejected.
                        fileIndex = CommandSilentOption + fileIndexCount;
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_upload", true))
                    {
                        //cf_upload [/option] <PATH> 
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);
                        // PD cf_upload needs at least one option from A, L, OP, R, S, C, W, LD, F,
                        // M and ALL. Unlike the PLC branch there is no SFDF layout.
                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        foreach (string param in CommandOptions)
                        {
                            if (0 != string.Compare(param, "A", true) &&
                                0 != string.Compare(param, "L", true) &&
                                0 != string.Compare(param, "OP", true) &&
                                0 != string.Compare(param, "R", true) &&
                                0 != string.Compare(param, "S", true) &&
                                0 != string.Compare(param, "C", true) &&
                                0 != string.Compare(param, "W", true) &&
                                0 != string.Compare(param, "LD", true) &&
                                0 != string.Compare(param, "F", true) &&
                                0 != string.Compare(param, "M", true) &&
                                0 != string.Compare(param, "ALL", true))
                            {
                                //コマンドオプションが判断出来ない場合はInValid
                                return false;
                            }
                        }

                        //ファイルパスが指定されているか
                        if (Directory.Exists(tmpCommandLineArray[fileIndex]))
                        {
                            // An existing directory becomes the upload target and fileIndex moves
                            // past it to the connection. Otherwise Silent mode rejects the line.
                            CommandPath = tmpCommandLineArray[fileIndex];
                            fileIndex++;
                        }
                        else
                        {
                            if (Mode == ActiveMode.Silent)
                            {
                                //Silentモード時に、UploadのPATHが存在しない時点で終了させる
                                return false;
                            }
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_initialize", true))
                    {
                        //cf_initialize [/option] 
                        CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + 3, out fileIndex);

                        // PD cf_initialize needs at least one option from A, L, OP, R, S and ALL.
                        // fileIndex from GetCommandOptions already points at the connection.
                        if (0 == CommandOptions.Length)
                        {
                            return false;
                        }
                        foreach (string param in CommandOptions)
                        {
                            if (0 != string.Compare(param, "A", true) &&
                                 0 != string.Compare(param, "L", true) &&
                                 0 != string.Compare(param, "OP", true) &&
                                 0 != string.Compare(param, "R", true) &&
                                 0 != string.Compare(param, "S", true) &&
                                 0 != string.Compare(param, "ALL", true)
                                )
                            {
                                return false;
                            }
                        }
                    }
                    else if (0 == string.Compare(CommandFunction, "\\cf_format", true))
                    {
                        //cf_format <CONNECTION> 
                        fileIndex = CommandSilentOption + 3;
                    }
                    else
                    {
                        // PD read_ accepts only the device names LDR, LKR, D, M, R, TP and CP,
                        // with an optional space before the number. The space form is rebuilt by
                        // joining the next argument, as in the PLC branch. Example: "\read_[LDR"
                        // plus "10]_5" becomes "\read_[LDR 10]_5". Unlike the PLC branch,
                        // CommandAnalyzeCheckDevice is not called here.
                        if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                            "\\\\read_\\[", RegexOptions.IgnoreCase))
                        {
                            //read_ [PLC DEVICE] <保存ディレクトリ名>　<CONNECTION>
                            int addFlg = 0;
                            int addParamCount = 3;
                            // The seven patterns are tried in turn, and any match keeps
                            // addParamCount at 3. They are not anchored, so "\read_[LDR10]_5x"
                            // still matches.
                            if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[LDR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[LKR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[D ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[M ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[R ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[TP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\read_\\[CP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase)
                                )
                            {
                                addParamCount = 3;
                            }
                            else
                            {
                                //PLC DEVICE属性の取得
                                CommandFunction += " " + tmpCommandLineArray[CommandSilentOption + 3];
                                // The retry runs only after the keyword alone failed. If the
                                // joined text matches no pattern, the line is rejected. If it does
                                // match, the device specification took two arguments, so the save
                                // path comes from CommandSilentOption + 4.
                                if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[LDR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[LKR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[D ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[M ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[R ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[TP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\read_\\[CP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase)
                                    )
                                {
                                    addParamCount = 4;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            //保存ディレクトリが指定されているか
                            if (string.Empty != Path.GetDirectoryName(tmpCommandLineArray[CommandSilentOption + addParamCount]) &&
                                !Directory.Exists(tmpCommandLineArray[CommandSilentOption + addParamCount]))
                            {
                                // The rule for the save path matches the PLC read_ case: a
                                // non-empty directory part and not an existing directory. addFlg
                                // then moves fileIndex past it.
                                CommandPath = tmpCommandLineArray[CommandSilentOption + addParamCount];
                                addFlg = 1;
                            }
                            else
                            {
                                if (Mode == ActiveMode.Silent)
                                {
                                    //Silentモード時に、PATHが存在しない時点で終了させる
                                    return false;
                                }
                            }
                            // fileIndex ends on the connection argument, which follows the device
                            // specification and the optional save path.
                            fileIndex = CommandSilentOption + addParamCount + addFlg;
                        }
                        else if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                            "\\\\write_\\[", RegexOptions.IgnoreCase))
                        {
                            //write_ [PLC DEVICE] [-R] <ファイルパス>　<CONNECTION>
                            int addFlg = 0;
                            int addParamCount = 3;

                            // PD write_ uses the same seven device names and the same two-step
                            // matching as read_. It also accepts an optional "-R" argument before
                            // the file path.
                            if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[LDR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[LKR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[D ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[M ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[R ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[TP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                "\\\\write_\\[CP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase)
                                )
                            {
                                addParamCount = 3;
                            }
                            else
                            {
                                //DEVICE属性の取得
                                CommandFunction += " " + tmpCommandLineArray[CommandSilentOption + 3];
                                if (System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[LDR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[LKR ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[D ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[M ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[R ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[TP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase) ||
                                    System.Text.RegularExpressions.Regex.IsMatch(CommandFunction,
                                    "\\\\write_\\[CP ?[0-9]*\\]_[0-9]*", RegexOptions.IgnoreCase)
                                    )
                                {
                                    addParamCount = 4;
                                }
                                else
                                {
                                    return false;
                                }
                            }

                            //ロードモードが指定されているか
                            if (0 == string.Compare(tmpCommandLineArray[CommandSilentOption + addParamCount], "-R", true))
                            {
                                // When "-R" follows the device specification, it is parsed with
                                // GetCommandOptions from that position and must produce exactly
                                // one option. addFlg then moves the file-path lookup one place
                                // right. The fileIndex set here is replaced by the later
                                // calculation.
                                CommandOptions = GetCommandOptions(tmpCommandLineArray, CommandSilentOption + addParamCount, out fileIndex);
                                if (1 != CommandOptions.Length)
                                {
                                    return false;
                                }
                                addFlg++;
                            }

                            //書き込みファイル名が指定されているか
                            if (File.Exists(tmpCommandLineArray[CommandSilentOption + addParamCount + addFlg]))
                            {

                                //ファイル指定があった場合
                                CommandPath = tmpCommandLineArray[CommandSilentOption + addParamCount + addFlg];
                                // An existing file after the device specification (and any "-R")
                                // becomes CommandPath, and addFlg moves past it. Silent mode
                                // rejects the line when the file is missing.
                                addFlg++;
                            }
                            else
                            {
                                if (Mode == ActiveMode.Silent)
                                {
                                    //Silentモード時に、PATHが存在しない時点で終了させる
                                    return false;
                                }
                            }
                            // fileIndex ends on the connection after the device specification, an
                            // optional "-R" and an optional file. Example without "-S": [2] =
                            // "\write_[D100]_1", [3] = "-R", [4] = an existing file, [5] =
                            // connection gives 0 + 3 + 2 = 5.
                            fileIndex = CommandSilentOption + addParamCount + addFlg;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    //ここで接続先を取得する。
                    CommandConnection = tmpCommandLineArray[fileIndex];

                    // At this point fileIndex names the connection argument for every PD function,
                    // and that argument is read just above. PD accepts "USB" or an address with an
                    // optional port. A "COM" serial form is not parsed here.
                    if (0 == string.Compare(CommandConnection, "USB", true))
                    {
                        GlobalObjects.PDCommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
                        GlobalObjects.PDCommSettings.SerialComm.IsUSBCdcUsed = true;
                    }
                    else
                    {
                        string ipAddress = CommandConnection;
                        int portNo = Constant.EtherPortNumForMaintenanceOfDisplay;
                        int colonIndex = CommandConnection.IndexOf(":");
                        if (0 <= colonIndex)
                        {
                            portNo = int.Parse(CommandConnection.Substring(colonIndex + 1));
                            ipAddress = CommandConnection.Substring(0, colonIndex);
                        }

                        // The parsed address is discarded. An invalid one throws, and the catch
                        // rejects the line before the PD Ethernet settings change.
                        IPAddress.Parse(ipAddress);

                        GlobalObjects.PDCommSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                        GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress = ipAddress;
                        GlobalObjects.PDCommSettings.EthernetComm.Port = portNo;
                    }
                    //ユーザー管理付きのコマンドラインの場合
                    if ((tmpCommandLineArray.Length == (fileIndex + 2)))
                    {
                        //ユーザー管理情報が含まれている
                        hasUserInfo = true;
                        // One argument after the connection must start with "user-" or "pass-",
                        // checked ignoring case. Substring(5) removes the five-character prefix,
                        // so "user-op1" gives CommandUser "op1". hasUserInfo is set before the
                        // check, so a rejected argument still leaves it true.
                        string paramString = tmpCommandLineArray[fileIndex + 1];
                        //ユーザーネームパスワードの区分け
                        if (System.Text.RegularExpressions.Regex.IsMatch(paramString, "^user-.*", RegexOptions.IgnoreCase))
                        {
                            //user-**********が含まれている
                            this.CommandUser = paramString.Substring(5);
                            hasUserNameInfo = true;
                        }
                        else if (System.Text.RegularExpressions.Regex.IsMatch(paramString, "^pass-.*", RegexOptions.IgnoreCase))
                        {
                            //pass-**********が含まれている
                            this.CommandPassword = paramString.Substring(5);
                            hasPasswordInfo = true;
                        }
                        else
                        {
                            //特殊文字列の不在ならば終了
                            return false;
                        }
                    }
                    else if (tmpCommandLineArray.Length == (fileIndex + 3))
                    {
                        //ユーザー管理情報が含まれている
                        hasUserInfo = true;
                        // With two arguments after the connection, the order is fixed: "user-"
                        // first, then "pass-". "pass-1 user-a" is rejected at the first check.
                        // Example: [fileIndex + 1] = "user-op1", [fileIndex + 2] = "pass-123"
                        // gives CommandUser "op1" and CommandPassword "123".
                        string userString = tmpCommandLineArray[fileIndex + 1];
                        if (System.Text.RegularExpressions.Regex.IsMatch(userString, "^user-.*", RegexOptions.IgnoreCase))
                        {
                            //user-**********が含まれている
                            this.CommandUser = userString.Substring(5);
                            hasUserNameInfo = true;
                        }
                        else
                        {
                            //特殊文字列の不在ならば終了
                            return false;
                        }

                        // The second extra argument must start with "pass-". Its remainder becomes
                        // CommandPassword, which may be empty for "pass-".
                        string passString = tmpCommandLineArray[fileIndex + 2];
                        if (System.Text.RegularExpressions.Regex.IsMatch(passString, "^pass-.*", RegexOptions.IgnoreCase))
                        {
                            //pass-**********が含まれている
                            this.CommandPassword = passString.Substring(5);
                            hasPasswordInfo = true;
                        }
                        else
                        {
                            //特殊文字列の不在ならば終了
                            return false;
                        }
                    }
                    else if (tmpCommandLineArray.Length > (fileIndex + 3))
                    {
                        //コマンド内容に間違いがないかの確認
                        return false;
                    }
                    else
                    {
                        // No arguments follow the connection, so all three user flags are cleared.
                        // More than two extra arguments were already rejected in the branch above.
                        hasUserInfo = false;
                        hasUserNameInfo = false;
                        hasPasswordInfo = false;
                    }
                }
            }
            catch
            {
                // Any exception from an index past the end, a number that cannot be parsed, a bad
                // substring range, a missing directory or an invalid IP address rejects the
                // command line instead of reaching the caller.
                return false;
            }
            // Reached only when no check along the chosen path returned false. The PD branch and
            // the PLC branch after connection parsing both end here.
            return true;
        }
    }
}
