using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Globalization;
using DevComponents.Editors;
using DevComponents.Tree;
using DevComponents.AdvTree;


using DataFileManager.Globals;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Interface;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Properties;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Structs;
using DataFileManager.Globals.ObfuscatePasswordHelper;
using DataFileManager.Dialogs;
using DataFileManager.Dialogs.CPUDialogs;
using DataFileManager.SerialTransferManagement;
using Plugin.DevelopmentSupport;

using Communications;

using DataFileManager.Globals.Packet;
using DataFileManager.ConfigurationManagement;
using DataFileManager.UserExecutionFileManagement;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Uploads the user program into savePath on a new thread and returns at once, so callers
        /// can't rely on the file existing when it returns. Errors are reported only through
        /// message boxes, and every early return still reaches the finally block, which closes the
        /// progress dialog and releases semOperation.
        /// </summary>
        public void UploadProgram(string savePath, TransferMode transMode)
        {
            System.Threading.Thread uploadThread = new System.Threading.Thread(delegate()
            {
              try
              {
				// Cleared before any PLC work, so it is already false even when the upload later
				// fails.
				DataFileConvertor.PLCProgramChanged = false;
				// The new thread doesn't inherit the UI thread's culture settings, so it is set
				// here before any formatting or parsing on this thread.
				Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                semOperation.Wait();

                this.ShowProgressBarDialog( DataFileManagerOperation.UploadUserProgram);

                PLCState currentState = new PLCState();

                // When true, the connection is closed after protection removal and this value is
                // also passed to UploadProgram. It depends only on PLC type and firmware version,
                // so it ends up with the same value on both the password path and the plain path.
                bool canCloseConnection = false;

				int firmVersion, subVersion;

				if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetFirmwareVersion( out firmVersion, out subVersion ) )
				{
					this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

					return;
				}

				if ( GlobalFunctions.IsSupportedPasswordProtectionObfuscation( GlobalFunctions.PLCType, firmVersion ) )
				{
					canCloseConnection = true;
				}


                if ((ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetPLCState(ref currentState))
                {
                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // The two protection levels that deny upload stop the operation here, and no
                // password is asked for.
                if (currentState.Protection == PLCState.UserProgramProtection.ProtectedUploadDenied || currentState.Protection == PLCState.UserProgramProtection.ProtectedUploadDownloadDenied)
                {
                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("PROGRAM_UPLOAD_PROHIBITED", "Program upload from the connected PLC is prohibited."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    return;
                }

                // These two levels allow upload once protection is removed. Any other level goes
                // straight to the transfer.
                if (currentState.Protection == PLCState.UserProgramProtection.Protected || currentState.Protection == PLCState.UserProgramProtection.ProtectedDownloadDenied)
                {

                    if (!string.IsNullOrEmpty(CommandPassword))
                    {
                        {
							List<ushort> pwd = new List<ushort>();

							// For these PLC families the password is taken as text: each
							// character's code becomes one entry, and later only its low byte is
							// kept. For example, "abc" gives 0x61, 0x62, 0x63 followed by five
							// zero bytes.
							if ( GlobalFunctions.IsFC4A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFC5A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFT1A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFC6A( GlobalFunctions.PLCType ) )
                            {
								for ( int i = 0; i < CommandPassword.Length; i++ )
								{
									pwd.Add( (ushort)CommandPassword[i] );
								}
                            }
                            else
                            {
								// Non-hex text is reported as a failed protection removal.
								uint tmpPwd;
								if ( !uint.TryParse( CommandPassword, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmpPwd ) )
								{
									this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
									return;
								}

								pwd.Add( (ushort)( ( (ushort)tmpPwd >> 8 ) & 0xff ) );
								pwd.Add( (ushort)tmpPwd );
							}
							List<byte> passWord = new List<byte>();
							// Pads or cuts the password to exactly 8 bytes. Entries beyond the
							// eighth are dropped, and missing ones are filled with zero.
							for ( int i = 0; i < 8; i++ )
							{
								passWord.Add( (i < pwd.Count) ? (byte)pwd[i] : (byte)0 );
							}

                            Action passWordFalse = () =>
                            {
								this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
                            };

							try
							{
								canCloseConnection = false;

								if ( GlobalFunctions.IsSupportedPasswordProtectionObfuscation( GlobalFunctions.PLCType, firmVersion ) )
								{
									canCloseConnection = true;
									byte[] token;
									// The token from the PLC is mixed into the 8-byte password. A
									// null result from the helper is treated as a failed removal.
									if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetAccessToken( out token ) )
									{
										passWordFalse();
										return;
									}
									passWord = ObfuscatePasswordHelper.CreateObfuscationPassWordCode( passWord, token );
									if ( passWord == null )
									{
										passWordFalse();
										return;
									}
								}
                                if ((ResultCode)ResultCode.SUCCESS != this.PLCCommunication.ChangeUserProgramProtection(false, passWord.ToArray(), canCloseConnection))
								{
									passWordFalse();
									return;
								}
							}
							finally
							{
								if ( canCloseConnection )
								{
									this.PLCCommunication.ConnectionClose();
								}
							}
                        }
                    }
                    else
                    {
                        // Silent mode must not block on a dialog, so a missing password there
                        // counts as a failed removal.
                        if (this.Mode == ActiveMode.Silent)
                        {
                            this.ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_PasswordError03", "Program protect cancel is failed."), XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                            return;
                        }

                        // Without a stored password, the user is asked through ProtectErrorDialog.
                        // Cancel stops the upload; any other result goes on to the transfer.
                        ProtectErrorDialog dialog = new ProtectErrorDialog(this.PLCCommunication, ProtectionRemovalMode.ProgramTransfer);
                        dialog.TopMost = true;

                        if (DialogResult.Cancel == dialog.InvokeDialog())
                        {
                            return;
                        }
                    }
                }

                // Called by the transfer with a percentage, which is passed to the progress bar.
                Action<int> progressUpdateUpload = (percent) =>
                {
                    this.progressBar.UpdateProgress(percent);
                };

                //総共有項目数を設定
                progressBar.TotalFiles = 1;

                //総共有項目数を表示
                progressBar.UpdateDisplayText(0);

                bool isPswErr;
                // The last argument true and the out flag are handed to PLCCommunication as they
                // stand. The result code alone decides which message is shown.
                ResultCode result = this.PLCCommunication.UploadProgram(savePath, transMode, canCloseConnection, out isPswErr, progressUpdateUpload, true);

                if (result != ResultCode.SUCCESS)
                {
					// INVALID_FILE_FORMAT, SYSTEM_VERSION_ERROR and FILE_WRITE_TIMEOUT each get
					// their own text. Every other failure is shown as a communication error.
					if ( result == ResultCode.INVALID_FILE_FORMAT )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "DFM_IDS_UPLOAD_VER_ERROR", "Program upload failed. This user program contains new functions which are not supported by this Data File Manager.\nUpgrade Data File Manager and try again." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if ( result == ResultCode.SYSTEM_VERSION_ERROR )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_UploadFailed", "ZLD Project File Upload Failed." ) + Environment.NewLine + Environment.NewLine + XMLResourceManager.Default.GetMLString( "IDS_UploadPLCProgramError", "Uploadable User program is not installed on the PLC." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
                    else if (result == ResultCode.FILE_WRITE_TIMEOUT)
                    {
                        this.ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("ERROR_WRITING_FILE", "Error writing file '{0}'"), Path.GetFileName(savePath)), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

                //総共有項目数のプログレスバー値、オプションコピープログレスバー値を更新
                progressBar.UpdateDisplayText(1);
              }
              finally
              {
                // Runs on every exit path, including the early returns above, so the dialog never
                // stays open and the next operation can take semOperation.
                this.CloseProgressBarDialog();
                semOperation.Release();
              }
            }
            );


            uploadThread.Start();
        }



        /// <summary>
        /// Downloads program from DL files in mergedPath
        /// </summary>
        /// <param name="dlProgramPath">File path string of merged .zld file</param>
		public void DownloadProgramFromMerged(string dlProgramPath)
		{
			

			// The download runs on its own thread, so DownloadProgramFromMerged returns before the
			// transfer ends. Results are shown only as messages and through a PLC status refresh.
			System.Threading.Thread downloadThread = new System.Threading.Thread( delegate ()
			{
				string plcFilePath = "";
				string ilTraceFilePath = "";
				string ezSourceFilePath = "";
				// These paths and this list are deleted in the finally block when not in debug
				// mode. File.Exists returns false for an empty path, so the deletes are skipped
				// while the paths are empty.
				List<ZLDFileInfo> systemFileList = new List<ZLDFileInfo>();

				try
				{
					Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture( Thread.CurrentThread );

					this.semOperation.Wait();

					bool systemDL = false;
					bool isSysfileincluded = false;

					IZld izldconvertor = new Zld();
					string password = "";
					izldconvertor = izldconvertor.GetInterface( dlProgramPath );
					if ( izldconvertor != null )
					{
						//ZLDにシステムファイルが含まれるか判定
						if ( izldconvertor.IsIncludeSystemData( dlProgramPath, ref isSysfileincluded ) )
						{
							// The ZLD was read but holds no system files; this is reported as a
							// communication error and the download stops.
							if ( isSysfileincluded == false )
							{
								this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

								return;
							}
							else
							{
								// Over a Bluetooth serial link, system software is not downloaded,
								// and only the user program is sent even though the ZLD contains
								// system files.
								if (ConnectionType.SerialComm == this.PLCCommunication.GetConnectionType() && GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth == true)
								{
									this.ShowProgressBarDialog( DataFileManagerOperation.DownloadUserProgram );
									systemDL = false;
								}
								else
								{
									this.ShowProgressBarDialog( DataFileManagerOperation.DownloadSystemProgram );
									systemDL = true;
								}
							}
						}
						else
						{
							this.ShowProgressBarDialog( DataFileManagerOperation.DownloadUserProgram );
						}
					}
					else
					{
						this.ShowProgressBarDialog( DataFileManagerOperation.DownloadUserProgram );
					}

					int firmVersion;
					int subVersion;
					
					// Without a firmware version the PLC checks below can't run, so the download
					// stops here; no message is shown on this path.
					if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetFirmwareVersion( out firmVersion, out subVersion ) )
					{
						return;
					}
					//PLC状態チェック
					PLCState currentState = new PLCState();
					if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetPLCState( ref currentState ) )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

						return;
					}

					// These FC5A models need firmware 102 or later before a download is allowed,
					// and the listed PRO7 models need 100 or later. Other models skip this check.
					if ( currentState.PLCType == PLCType.FC5A_T08_E20 ||
					currentState.PLCType == PLCType.FC5A_T16_E20 ||
					currentState.PLCType == PLCType.FC5A_T08_E30 ||
                    currentState.PLCType == PLCType.FC5A_T08_E30R ||
					currentState.PLCType == PLCType.FC5A_T16_E30 ||
                    currentState.PLCType == PLCType.FC5A_T16_E30R ||
					currentState.PLCType == PLCType.FC5A_CM1 )
					{
						if ( firmVersion < 102 )
						{
							string strMessage = string.Format( XMLResourceManager.Default.GetMLString( "FIRMWARE_UPGRADE_FOR_CPU_REQUIRED_0", "Downloading the system software of version {0} or higher is required to use the connected PLC." ), "102" );
							this.ShowMessageBox( strMessage, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
							return;
						}
					}
					else if ( currentState.PLCType == PLCType.PRO7HA08S_34 ||
					currentState.PLCType == PLCType.PRO7HA08S_36 )
					{
						if ( firmVersion < 100 )
						{
							string strMessage = string.Format( XMLResourceManager.Default.GetMLString( "FIRMWARE_UPGRADE_FOR_CPU_REQUIRED_0", "Downloading the system software of version {0} or higher is required to use the connected PLC." ), "100" );
							this.ShowMessageBox( strMessage, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
							return;
						}
					}


                    // Unlike upload, all three protected levels (including the one that denies
                    // both transfers) try protection removal before downloading.
                    if (currentState.Protection == PLCState.UserProgramProtection.Protected || currentState.Protection == PLCState.UserProgramProtection.ProtectedDownloadDenied || currentState.Protection == PLCState.UserProgramProtection.ProtectedUploadDownloadDenied)
					{
						if ( !string.IsNullOrEmpty( CommandPassword ) )
                        {
							List<ushort> pwd = new List<ushort>();

							// Builds the same 8-byte password as in UploadProgram: character codes
							// for these families, otherwise a hex value reduced to two bytes and
							// padded with zeros.
							if ( GlobalFunctions.IsFC4A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFC5A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFT1A( GlobalFunctions.PLCType ) || GlobalFunctions.IsFC6A(GlobalFunctions.PLCType ) )
							{
								for ( int i = 0; i < CommandPassword.Length; i++ )
								{
									pwd.Add( (ushort)CommandPassword[i] );
								}
                            }
                            else
                            {
								uint tmpPwd;
								if ( !uint.TryParse( CommandPassword, System.Globalization.NumberStyles.HexNumber, CultureInfo.InvariantCulture, out tmpPwd ) )
								{
									this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
									return;
								}

								pwd.Add( (ushort)( ( (ushort)tmpPwd >> 8 ) & 0xff ) );
								pwd.Add( (ushort)tmpPwd );
							}
							List<byte> passWord = new List<byte>();
							for ( int i = 0; i < 8; i++ )
							{
								passWord.Add( (i < pwd.Count) ? (byte)pwd[i] : (byte)0 );
							}

							try
							{
								bool isFileClose = false;

								if ( GlobalFunctions.IsSupportedPasswordProtectionObfuscation( GlobalFunctions.PLCType, firmVersion ) )
								{
									isFileClose = true;
									byte[] token;
									if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetAccessToken( out token ) )
									{
										this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
										return;
									}
									passWord = ObfuscatePasswordHelper.CreateObfuscationPassWordCode( passWord, token );
									if ( passWord == null )
									{
										this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
										return;
									}
								}
                                if ((ResultCode)ResultCode.SUCCESS != this.PLCCommunication.ChangeUserProgramProtection(false, passWord.ToArray(), isFileClose))
								{
									this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
									return;
								}
							}
							finally
							{
								if ( GlobalFunctions.IsSupportedPasswordProtectionObfuscation( GlobalFunctions.PLCType, firmVersion ) )
								{
									this.PLCCommunication.ConnectionClose();
								}
							}
							password = CommandPassword;
                        }
						else
						{
							if (this.Mode == ActiveMode.Silent)
							{
								this.ShowMessageBox(XMLResourceManager.Default.GetMLString("IDS_PasswordError03", "Program protect cancel is failed."), XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							ProtectErrorDialog passwordDialog = new ProtectErrorDialog(this.PLCCommunication, ProtectionRemovalMode.ProgramTransfer);
							passwordDialog.TopMost = true;
							passwordDialog.updatePasswordToPLC = true;
							if (DialogResult.Cancel == passwordDialog.InvokeDialog())
							{
								return;
							}
							password = passwordDialog.Password;
						}
					}

					// Progress callback for the user-program transfer; the percentage goes
					// straight to the progress bar.
					Action<int> progressUpdateDL = (percent) =>
					{
						this.progressBar.UpdateProgress( percent );
					};

					//総共有項目数を設定
					progressBar.TotalFiles = 1;

					//総共有項目数を表示
					progressBar.UpdateDisplayText( 0 );

					//ZLD ファイルにシステムファイルが含まれている場合
					//システムファイル分割
					if ( systemDL )
					{
						List<ZLDFileInfo> systemFileListToDLFile = new List<ZLDFileInfo>();

						//ZLDからファイル分割
						if ( ZLDResultCode.Success != izldconvertor.DivideZLDFile( dlProgramPath, ref systemFileListToDLFile ) )
						{
							MessageBox.Show( XMLResourceManager.Default.GetMLString( "SYSTEM_DL_FAILED_MESSAGE", "System software download failed. Reboot the PLC and try again." ), XMLResourceManager.Default.GetMLString( "SYSTEM_PROGRAM_DOWNLOAD_TITLE" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
							return;
						}

						//ファイル分割数カウント
						int systemFileListCount = 0;
						// Code and comment files are not system software, so they are left out of
						// the file count shown on the progress bar.
						for ( int i = 0; i < systemFileListToDLFile.Count; i++ )
						{
							ZLDFileInfo info = systemFileListToDLFile[ i ];

							if ( info.FiletypeID != ZLDFileTypeID.codfile && info.FiletypeID != ZLDFileTypeID.cmtfile )
							{
								systemFileListCount++;
							}
						}

						//データ数を設定
						progressBar.TotalFiles = systemFileListCount;

						//総共有項目数を表示
						progressBar.UpdateDisplayText( 0 );

						int sysCounter = 0;
					
						//ダウンロード
						for ( int i = 0; i < systemFileListToDLFile.Count; i++ )
						{
							ZLDFileInfo info = systemFileListToDLFile[ i ];

							if ( info.FiletypeID != ZLDFileTypeID.codfile && info.FiletypeID != ZLDFileTypeID.cmtfile )
							{
								//プログレスバー値、コピープログレスバー値を更新
								sysCounter++;
								progressBar.UpdateDisplayText( sysCounter );

								// Combines the percentage with a tenth of the packet count. For
								// example, packet 35 and percent 40 give 40 + 3 = 43, because the
								// integer division rounds down.
								Action<int,int> progressUpdateSysDL = (packet,percent) =>
								{
									this.progressBar.UpdateProgress(percent + (packet / 10));
								};

								CpuModuleTypes cputype = new CpuModuleTypes();
								// When bit 0x100 of the file type ID is set, the file goes to an
								// expansion module; otherwise the default CPU module type is used.
								if ( ( (ushort)info.FiletypeID & 0x100 ) == 0x100 )
								{
									cputype = CpuModuleTypes.Expansion;
								}

								//システムをダウンロードする
								if(this.PLCCommunication.DownloadFirmware(info.FilePath, CPUType.P1, false, progressUpdateSysDL, cputype) != ResultCode.SUCCESS)
								{
									// Stops on the first failed firmware file, so the remaining
									// system files are not sent. The temporary files are then not
									// removed by the loop below, because that loop only runs after
									// every file was sent.
									MessageBox.Show( XMLResourceManager.Default.GetMLString( "SYSTEM_DL_FAILED_MESSAGE", "System software download failed. Reboot the PLC and try again." ), XMLResourceManager.Default.GetMLString( "SYSTEM_PROGRAM_DOWNLOAD_TITLE" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
									return;

								}
							}
						}

						//一時ファイル削除
						if ( !this.DebugMode )
						{
							// Outside debug mode, the split files are deleted only after all of
							// them were downloaded. Debug mode keeps them on disk.
							for ( int i = 0; i < systemFileListToDLFile.Count; i++ )
							{
								ZLDFileInfo info = systemFileListToDLFile[ i ];

								if ( File.Exists( info.FilePath ) )
								{
									File.Delete( info.FilePath );
								}
							}
						}

						// The progress dialog is switched back to user-program mode, and the PLC
						// state is read again, because protection may be active again after the
						// system download.
						this.ShowProgressBarDialog( DataFileManagerOperation.DownloadUserProgram );

						//総共有項目数を設定
						progressBar.TotalFiles = 1;

						//総共有項目数を表示
						progressBar.UpdateDisplayText( 0 );

						//PLC状態チェック
						if ( (ResultCode)ResultCode.SUCCESS != this.PLCCommunication.GetPLCState( ref currentState ) )
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

							return;
						}

						if (currentState.Protection == PLCState.UserProgramProtection.Protected || currentState.Protection == PLCState.UserProgramProtection.ProtectedDownloadDenied || currentState.Protection == PLCState.UserProgramProtection.ProtectedUploadDownloadDenied)
						{
							// Removes protection again with the password kept earlier. When no
							// password was kept, the download goes on without another removal
							// attempt.
							if ( !string.IsNullOrEmpty( password ) && !new ProtectErrorDialog( this.PLCCommunication, ProtectionRemovalMode.ProgramTransfer ).RemoveProtection( password ) )
							{
								this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_PasswordError03", "Program protect cancel is failed." ), XMLResourceManager.Default.GetMLString( "IDS_MESSAGE_102", "Error" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
								return;
							}
						}
					}

					UInt16 version = 0;

					// Fills version on a version mismatch; that value is put into the
					// DOWNLOAD_VERSION_ERROR message below.
					ResultCode result = this.PLCCommunication.DownloadProgram( dlProgramPath, TransferMode.File, true, 5000, false, ref version, progressUpdateDL );

					if ( result == ResultCode.SUCCESS )
					{
                        // After a successful download, the PLC status is refreshed on the UI
                        // thread through Invoke, except for FT1A PLCs.
                        if (!GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                        {
							Invoke( (MethodInvoker)delegate () { UpdatePLCStatus(); } );
                        }
					}
					else if ( result == ResultCode.DOWNLOAD_DIFFERENT_PLC )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_NG_DL_PLCTYPE_DIFFERENT", "ZLD Project File cannot be downloaded because PLC type is different." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if ( result == ResultCode.DOWNLOAD_VERSION_ERROR )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_DownloadFailed", "Program Download Failed" ) + Environment.NewLine + Environment.NewLine + string.Format(XMLResourceManager.Default.GetMLString("IDS_SYSTEM_VER_ERROR_AND_UPGRADE_MSG", "The user program contains an invalid function for the connected PLC.&#xA;Please upgrade the system software version of the PLC to {0}."), version), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if ( result == ResultCode.WriteRedundancyMode )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "PLC_STOP_ERROR_0", "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\nPlease check Function Area Settings and status for inputs of PLC.\n" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else if( result != ResultCode.SUCCESS )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}

					//総共有項目数のプログレスバー値、オプションコピープログレスバー値を更新
					progressBar.UpdateDisplayText( 1 );
				}
				finally
				{
					// Closes the dialog and releases semOperation on every exit, then removes
					// temporary files unless in debug mode.
					this.CloseProgressBarDialog();
					this.semOperation.Release();


					if ( !this.DebugMode )
					{
						if ( File.Exists( plcFilePath ) )
						{
							File.Delete( plcFilePath );
						}
						if ( File.Exists( ilTraceFilePath ) )
						{
							File.Delete( ilTraceFilePath );
						}
						if ( File.Exists( ezSourceFilePath ) )
						{
							File.Delete( ezSourceFilePath );
						}

						//システムファイル削除
						for ( int i = 0; i < systemFileList.Count; i++ )
						{
							ZLDFileInfo info = systemFileList[ i ];

							if ( File.Exists( info.FilePath ) )
							{
								File.Delete( info.FilePath );
							}
						}
					}
				}
			} );

			downloadThread.Start();
		}

		/// <summary>
		/// Opens the folder of the merged file if it exists, otherwise the project file's folder.
		/// Any exception from Process.Start or path handling is swallowed, so a bad path simply
		/// does nothing.
		/// </summary>
		private void OpenProjectLocationButton_Click(object sender, EventArgs e)
		{
			try
			{
				if ((null != ulProjFileMergedPath) && File.Exists(ulProjFileMergedPath))
				{
					Process.Start(Path.GetDirectoryName(ulProjFileMergedPath));
				}

				else if (null != ProjectFilePath)
				{
					Process.Start(Path.GetDirectoryName(GetAbsolutePath(ProjectFilePath)));
				}
			}
			catch { }
		}

		/// <summary>
		/// Lets the user pick a .zld file, checks it, loads it as the current project, converts it
		/// when no PLC connection is open, and starts the download.
		/// </summary>
		private void downloadDataToPLCfromZLDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (ExcludeAutoExecuteTipsDialog != null)
				ExcludeAutoExecuteTipsDialog.Hide();

			OpenFileDialog ofd = new OpenFileDialog();

			string folderPath = LoadSaveLocationSettings();

			ofd.InitialDirectory = folderPath;
			ofd.Title = XMLResourceManager.Default.GetMLString("USER_PROGRAM_DOWNLOAD_TITLE");
			ofd.Filter = XMLResourceManager.Default.GetMLString("IDS_ZLD_FILE_TYPE") + "|*.zld";

			// メインスレッドで FormクラでOpenFileDialogを実行
			DialogResult dlgResult = (DialogResult)Invoke(new Func<DialogResult>(() => ofd.ShowDialog()));
			if (dlgResult != DialogResult.OK)
			{
				return;
			}

            // ProjectFilePath is set before the checks below, so it holds the chosen file even
            // when a check fails.
            ProjectFilePath = ofd.FileName;

            if (!CheckGenuine(ProjectFilePath, GWFileVersion.ZLD,true))
                return;

			// プロジェクトで使用されている通信タイプを Formクで更新
			SetProjectConnectionPLCStatus( ProjectFilePath );

			if ( !ReadProject( ProjectFilePath ) )
			{
				return;
			}

            // The ZLD is converted and split only when no connection is open. When connected,
            // ulProjFileMergedPath is passed to the download as it stands.
            if (PLCCommunication.Connected == false)
            {

			    //ZLD to DL形式 変換&マージ処理
			    ZldFileConvertor zldConv = new ZldFileConvertor();
			    ZLDResultCode convResult = zldConv.ConvertProjectFile( ProjectFilePath );

			    if ( convResult != ZLDResultCode.Success )
			    {
				    this.ShowMessageBox( XMLResourceManager.Default.GetMLString("IDS_FILE_DIVISION_FAILURE"), XMLResourceManager.Default.GetMLString("PLC_EXEC_NOT_SUPPORTED"), MessageBoxButtons.OK, MessageBoxIcon.Error );

				    return;
			    }

			    // A true result from ZldMessageBox.Show stops the download.
			    if ( ZldMessageBox.Show( zldConv.DLFilePath ) == true )
			    {
				    return;
			    }

			    List<ZLDFileInfo> infoList = new List<ZLDFileInfo>();
			    convResult = zldConv.DivideZLDFile( zldConv.DLFilePath, out infoList );

			    if ( convResult != ZLDResultCode.Success )
			    {
				    this.ShowMessageBox( XMLResourceManager.Default.GetMLString("IDS_FILE_DIVISION_FAILURE"), XMLResourceManager.Default.GetMLString("PLC_EXEC_NOT_SUPPORTED"), MessageBoxButtons.OK, MessageBoxIcon.Error );

				    return;
			    }

			    // The first entry of the split result is taken as the merged download file, so the
			    // split must produce at least one entry.
			    ulProjFileMergedPath = infoList[ 0 ].FilePath;
            }
			DownloadProgramFromMerged( ulProjFileMergedPath );
		}

		/// <summary>
		/// Uploads the PLC's program as a ZLD project. In Standard mode the user picks the target
		/// folder; in other modes uploadDirectoryName must already be set and not empty.
		/// </summary>
		private void readDataFromPLCtoZLDToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if ( ExcludeAutoExecuteTipsDialog != null )
				ExcludeAutoExecuteTipsDialog.Hide();

			if ( this.Mode == ActiveMode.Standard )
			{
				DirectorySelectDialog dlg = new DirectorySelectDialog();
				dlg.Path = LocalDirectory.SampleProgram;
				dlg.Title = XMLResourceManager.Default.GetMLString( "PLC_ZLD_UPLOAD_FOLDER" );
				dlg.TopMost = true;

				if ( dlg.InvokeDialog() != DialogResult.OK )
				{
					return;
				}

				this.uploadDirectoryName = dlg.Path;
			}
			else
			{
				if ( this.uploadDirectoryName.Length == 0 )
				{
					this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "PLC_ZLD_UPLOAD_FOLDER_ERROR" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
			}

			GetVersionInfoXml( );
			// The application version is stored as a yyyyMMdd date. ParseExact throws if the text
			// does not match that format, and a version older than the fixed minimum date refuses
			// the upload.
			DateTime ver = DateTime.ParseExact( this.getVersionInfoXml.SelectSingleNode( @"VersionInfo/Version" ).InnerText, "yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo );
			DateTime miniver;

			miniver = new DateTime( 2019, 1, 1 );// version 2; YYYY/MM/DD

			if ( ver < miniver )
			{
				this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "PLC_Upload_NOT_SUPPORTED", "PLC ZLD Upload dose not supported.\nPlease use Compatible version." ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

				return;
			}

			// プロジェクトで使用されている通信タイプを Formクで更新
			SetProjectConnectionPLCStatus( null );

            // With no open connection, a login dialog may be shown for modem links. Cancel stops
            // the upload.
            if (PLCCommunication.Connected == false)
            {
			    if ( LoginDialogService.ShowLoginDialogWhenConnectionTypeIsModem( ConnectionType.ModemComm ) == DialogResult.Cancel )
			    {
				    return;
			    }
            }

			UploadZLDFromPLC();
		}

		/// <summary>
		/// The .zld file is uploaded on a background thread. This thread closes the progress
		/// dialog and releases semOperation when it ends.
		/// </summary>
		private void UploadZLDFromPLC()
		{
			// The save location is read on the calling thread before the worker thread starts.
			string savePath = LoadSaveLocationSettings();

			System.Threading.Thread uploadThread = new System.Threading.Thread(delegate ()
			{
				Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
				// Waiting before the try means the finally block only releases the semaphore once
				// it was actually taken.
				semOperation.Wait();
			  try
			  {

				this.ShowProgressBarDialog( DataFileManagerOperation.UploadUserProgram );

				ResultCode ulReturn = ResultCode.SUCCESS;
				ResultCode retProject;
				ResultCode retPLC;
				ResultCode errCode;

				if ( !Directory.Exists( uploadDirectoryName ) )
				{
					Directory.CreateDirectory( uploadDirectoryName );
				}
             
				// Any earlier UploadFile.zld in the save location is deleted before the upload.
				// The project itself is uploaded into uploadDirectoryName, and the resulting name
				// is written to ulZldFilename.
				uploadSavePath = Path.Combine(savePath, "UploadFile.zld");

				if ( File.Exists( uploadSavePath ) )
				{
					File.Delete( uploadSavePath );
				}
				// ProjectState is inZld only for the duration of UploadProject and goes back to
				// inSource right after, whatever the result.
				this.PLCCommunication.ProjectState = ProjectState.inZld;
				ulReturn = this.PLCCommunication.UploadProject(uploadDirectoryName, out this.ulZldFilename, TransferMode.File, true, out retProject, out retPLC, out errCode);
				this.PLCCommunication.ProjectState = ProjectState.inSource;

				if ( ulReturn == ResultCode.SUCCESS )
				{
					DataFileConvertor.PLCProgramChanged = false;
				}
				else
				{
					// An SD card access error reported in errCode gets its own message. Other
					// failures go through ShowPLCErrorMessage with the overall result.
					if ( errCode == ResultCode.ERROR_SD_CARD_ACCESS )
					{
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_ERR_SCV009" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
					}
					else
					{
						this.ShowPLCErrorMessage( ulReturn, DataFileManagerOperation.UploadUserProgram );
					}
				}
			  }
			  finally
			  {
				this.CloseProgressBarDialog();
				semOperation.Release();
			  }
			}
			);

			uploadThread.Start();
		}

		/// <summary>
		/// True only for the ten FT1A models listed here.
		/// </summary>
		private bool isPlcControlTabItemAvailableOnFT1A()
		{
			PLCType plcType = this.PLCCommunication.PLCType;

			return (plcType == PLCType.FT1A_14R_KE || plcType == PLCType.FT1A_24R_KE ||
					plcType == PLCType.FT1A_12R_UE || plcType == PLCType.FT1A_24R_UE ||
					plcType == PLCType.FT1A_24R_UA || plcType == PLCType.FT1A_12T_UE ||
					plcType == PLCType.FT1A_24T_UE || plcType == PLCType.FT1A_24T_UA ||
					plcType == PLCType.FT1A_12RA_13 || plcType == PLCType.FT1A_24RA_13);
		}

		#region Checking for the Interface module on FT1A PLCs
		/// <summary>
		/// Function to check the FT1A Interface compatibility to find the first incompatible Interface module. 
		/// </summary>
		/// <returns>Returns true if the expansion modules match with the selected PLC else returns false</returns>
		private bool CheckInterface(string zldFilePath)
		{
			// Skips the check (treated as a match) for other models, and also when there is no
			// expansion module info and the special module check does not return true.
			if ((!isPlcControlTabItemAvailableOnFT1A()) || ((this.expansionModuleInfo == null) && (this._parent.ft1aSpecialModulesCheck() != true)))
				return true;
			InterfaceModuleConvertor ftInterfaceconvertor = new InterfaceModuleConvertor(this.PLCCommunication, this._parent);

			{
				ftInterfaceconvertor.ConvertPlcControlFiles(zldFilePath);
			}

			       
			// Files are converted from the ZLD first, so CheckINT and CheckRead reflect that file;
			// CheckRead is stored in fileCheck whatever the match result.
			bool bIsInterfaceMatched = ftInterfaceconvertor.CheckINT();

            fileCheck = ftInterfaceconvertor.CheckRead;

			if (bIsInterfaceMatched != true)
			{
				// The message names the first inactive interface found and uses the merged file's
				// name without its extension as the product name.
				string ProductName = Path.GetFileNameWithoutExtension(ulProjFileMergedPath);
				string messageToDisplay = string.Format(XMLResourceManager.Default.GetMLString("IDS_INTERFACE_INACTIVE_UNIT"), ftInterfaceconvertor.InactiveInterface, ProductName);
				this.ShowMessageBox(messageToDisplay, XMLResourceManager.Default.GetMLString("PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return bIsInterfaceMatched;
		}
		#endregion  Interface module check Ends
        #region Extension menu clicks
        /// <summary>
        /// These handlers pass the click straight on to the matching editor command.
        /// </summary>
        void Paste_Click(object sender, EventArgs e)
        {
            this.OnRunPaste(sender, e);
        }

        void Select_All_Click(object sender, EventArgs e)
        {
            this.OnSelectAll(sender, e);
        }

        void Undo_Click(object sender, EventArgs e)
        {
            this.OnRunUndo(sender, e);
        }

        void Redo_Click(object sender, EventArgs e)
        {
            this.OnRunRedo(sender, e);
        }
        #endregion

		/// <summary>
		/// Shows the PLC status after checking the project connection. The application version
		/// check only runs when a connection is already open, because the nested if has no braces.
		/// </summary>
		private void displayPLCStatusToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// プロジェクトで使用されている通信タイプを Formクで更新
			SetProjectConnectionPLCStatus( null );

			if ( CheckProjectConnectionToDownloadOk() == false )
			{
				return;
			}

			DateTime okDate;

			okDate = new DateTime( 2019, 1, 1 );// version 2; YYYY/MM/DD

			if ( this.PLCCommunication.Connected == true )
			if ( this.CheckPLCversion( okDate ) == false )
			{
				return;
			}

			this.UpdatePLCStatus( true, true );		// PLCを引数ありにする

		}

		private void monitorAutoExecuteStatusToolStripMenuItem_Click(object sender, EventArgs e)
		{

			//プロジェクトで使用されている通信タイプを　Formクで更新
			SetProjectConnectionPLCStatus( null );

			if ( CheckProjectConnectionToDownloadOk() == false )
			{
				return;
			}

			// The monitor support check only runs with an open connection; without one,
			// CheckStatus is called directly.
			if ( this.PLCCommunication.Connected == true )
			{
				if ( this.PLCCommunication.IsSupportPLCMonitor() == false )
				{
					//5Vリモコンは非対応
					this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_MONITOR_NOT_SUPPORTED" ), XMLResourceManager.Default.GetMLString( "IDS_ERROR_CAPTION" ), MessageBoxButtons.OK, MessageBoxIcon.Error );
					return;
				}
			}

			CheckStatus();
		}

		/// <summary>
		/// These overloads fill the missing message parameters with empty strings.
		/// </summary>
		public void ShowPLCErrorMessage( ResultCode result, DataFileManagerOperation operation )
		{
			this.ShowPLCErrorMessage( result, operation, "", "" );
		}
		public void ShowPLCErrorMessage( ResultCode result, DataFileManagerOperation operation, string functionParameter1 )
		{
			this.ShowPLCErrorMessage( result, operation, functionParameter1, "" );
		}
		/// <summary>
		/// The message logic runs on the UI thread: through Invoke when called from a worker
		/// thread, otherwise directly. After the switch, download operations also refresh the PLC
		/// status, even after errors.
		/// </summary>
		public void ShowPLCErrorMessage( ResultCode result, DataFileManagerOperation operation, string functionParameter1, string functionParameter2 )
		{
			Action action = ( ) =>
			{
				switch ( result )
				{
					//接続エラー
					case ResultCode.ERROR_NOT_CONNECTED:
						{
							this.UnsetSampleProjectState();
						}
						break;

					//書込みエラー
					case ResultCode.SUCCESS_PARTIAL:
						{
							string messageToDisplay;
							// Partial success is reported only for upload operations, with the two
							// parameters filled into the text. For other operations it is silent.
							if ( operation == DataFileManagerOperation.UploadUserProgram || operation == DataFileManagerOperation.UploadZLD)
							{
								messageToDisplay = string.Format( XMLResourceManager.Default.GetMLString( "IDS_WRITE_FILE_ERROR_PARTIAL" ), functionParameter1, functionParameter2 );
								this.ShowMessageBox( messageToDisplay, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
							}
						}
						break;
                    //書込みエラー（共有メモリカードなしでの参照エラー）
                    case ResultCode.RDRXSRAM_MEMORYCARD_ERR:
                        {
                            string messageToDisplay;
                            messageToDisplay = XMLResourceManager.Default.GetMLString("IDS_ERR_RDRXSRAM_MEMORYCARD");
                            this.ShowMessageBox(messageToDisplay, messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        break;
					//パスワードエラー
					case ResultCode.MISMATCH_PASSWORD:
						{
							// A password mismatch opens the protection dialog instead of a plain
							// message; its result is not used here.
							ProtectErrorDialog dialog = new ProtectErrorDialog( this.PLCCommunication, ProtectionRemovalMode.ProgramTransfer );
							dialog.TopMost = true;
							dialog.InvokeDialog();
							;
						}
						break;

					//パスワード保護有りエラー
					case ResultCode.PROTECTED_PASSWORD:
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_DownloadFailedPasswordProtectError" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
						break;

					//ファイル出力時のパスワードエラー
					case ResultCode.INVALIED_WRITE_PASSWORD:
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "DFM_IDS_PASSWORD_PROTECTED" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
						break;

					//システムバージョンとの不一致エラー
					case ResultCode.SYSTEM_VERSION_ERROR:
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_ERROR_DL_S_VER_MISMATCH" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
						break;
					//ダウンロード中止
					case ResultCode.ERROR_USER_CANCELED:
						break;

					//ダウンロードPLC機種不正エラー
					case ResultCode.INVALID_FILE_FORMAT:
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_NG_DL_PLCTYPE_DIFFERENT" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						break;

					// Any code not listed here is shown as a communication error.
					default:
						this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "COMMUNICATION_ERROR_OCCURS._0" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						break;
				}

				if ( operation == DataFileManagerOperation.DownloadUserProgram ||
					operation == DataFileManagerOperation.DownloadZLD ||
					operation == DataFileManagerOperation.DownloadUserLibrary )
				{
					this.UpdatePLCStatus();
				}
			};
			if ( InvokeRequired == true )
			{
				Invoke( action, null );
			}
			else
			{
				action();
			}
		}

		/// <summary>
		/// These overloads pass empty strings for the missing parameters.
		/// </summary>
		public void ShowPDErrorMessage( ResultCode result, DataFileManagerOperation operation )
		{
			ShowPDErrorMessage( result, operation, "", "");
		}
		public void ShowPDErrorMessage( ResultCode result, DataFileManagerOperation operation, string functionParameter1 )
		{
			ShowPDErrorMessage( result, operation, functionParameter1, "" );
		}

		/// <summary>
		/// Like ShowPLCErrorMessage it marshals to the UI thread, but it covers program download
		/// results, and it always calls CheckStatus after the message.
		/// </summary>
		public void ShowPDErrorMessage( ResultCode result, DataFileManagerOperation operation, string functionParameter1, string functionParameter2 )
		{
			Action action = ( ) =>
			{

				switch (result)
				{
					case ResultCode.ERROR_DOWNLOAD_PROGRAM_PASSWORD_MISMATCH:
						{

							ProtectErrorDialog dialog = new ProtectErrorDialog(this.PLCCommunication, ProtectionRemovalMode.ProgramTransfer);
							dialog.TopMost = true;
							dialog.InvokeDialog();
							;
						}
						break;

					// Invalid parameter, data and size errors share one warning text built by
					// GetDownloadErrorPLCUserProgram.
					case ResultCode.ERROR_DOWNLOAD_PROGRAM_INVALID_PARAM:
					case ResultCode.ERROR_DOWNLOAD_PROGRAM_DATA_ERROR:
					case ResultCode.ERROR_DOWNLOAD_PROGRAM_SIZE_ERROR:
						{
							this.ShowMessageBox(GetDownloadErrorPLCUserProgram(), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
						break;

					//ダウンロードPLC機種不正エラー
					case ResultCode.INVALID_FILE_FORMAT:
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_NG_DL_PLCTYPE_DIFFERENT" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );
						}
						break;

					// パスワードを変更する前にアップロードを実行して下さい。
					case ResultCode.ERROR_DOWNLOAD_PROGRAM_PASSWORD_UNCHANGEABLE:
						{
							this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "IDS_ERROR_DL_PASSWORD_UNCHANGEABLE" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Warning );
						}
						break;

					// Codes not listed here are handed to ShowPDErrorMessageWhenFail, which
					// chooses the text for them.
					default:
						//エラーコードを表示しない様に修正(エラーメッセージを取得して表示)
						this.ShowPDErrorMessageWhenFail(result);
						break;
				}

				this.CheckStatus();

			};
			if ( InvokeRequired == true )
			{
				Invoke( action, null );
			}
			else
			{
				action();
			}
        }

		/// <summary>
		/// Compares the application's yyyyMMdd version date with ver. An earlier date shows a
		/// not-supported message and returns false; an equal or later date returns true.
		/// </summary>
		private bool CheckPLCversion( DateTime ver )
		{
			GetVersionInfoXml();

			DateTime today;

			today = DateTime.ParseExact( this.getVersionInfoXml.SelectSingleNode( @"VersionInfo/Version" ).InnerText, "yyyyMMdd", System.Globalization.DateTimeFormatInfo.InvariantInfo );

			if ( today < ver )
			{
				this.ShowMessageBox( XMLResourceManager.Default.GetMLString( "PLC_STATUS_NOT_SUPPORTED" ), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error );

				return false;
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Opens the user library management dialog on top of other windows, using the current
		/// communication object.
		/// </summary>
		public void SetUsersLibraryClick( object sender, EventArgs e )
		{
			UserLibraryManagementDialog usersLibraryManagementDialog = new UserLibraryManagementDialog( this.PLCCommunication, this._parent );

			usersLibraryManagementDialog.TopMost = true;

			usersLibraryManagementDialog.InvokeDialog();
		}
	}
}
