/*
 * Holds the display settings for ladder diagrams: visibility flags for windows and diagram parts,
 * sizes used to lay out rung elements, fonts and drawing colours. Most members just store a value.
 * Several colour getters, however, return fixed colours when UseDefaultColor is on and switch to
 * the comment-rung colour when RungCommentFlag is set, so that flag must be set before reading
 * colours meant for a commented rung. ZoomRungFont is derived from RungFont and ZoomFactor and is
 * rebuilt whenever either one is set. LadderLineHeight and GetRungElementHeight compute the same
 * element height from the coil height plus a number of text lines times the average character
 * height.
 */
using System;

using System.Drawing;


using System.Xml.Serialization;
using DataFileManager.Globals.Functions;


namespace DataFileManager.Globals.WindLDROptions
{
    /// <summary>
    /// Class for Ladder properties
    /// </summary>
    [Serializable()]
    public class LadderPreferences
    {
        /// <summary>
        /// Has no initializer, so it stays 0 until set.
        /// </summary>
        private int numberofColumnsPerPage;
        private double avrageCharacterWidth = 18.0;
        /// <summary>
        /// Multiplies the line count in LadderLineHeight and GetRungElementHeight; at 18.0, each
        /// text line adds 18 units to an element's height.
        /// </summary>
        private double avrageCharacterHeight = 18.0;
        private int iRPRColumnNo = 10;
        private bool canShowContinuousRung = false;
        private bool canDisplayMnemonics = false;
        private bool canShowAllocationNumber = false;
        /// <summary>
        /// When true, the coil name, ladder line, tag and tag comment colours all return the
        /// comment-rung colour (or LightGray in default mode) instead of their own.
        /// </summary>
        private bool rungCommentFlag = false;
        /// <summary>
        /// Derived from rungFont and zoomFactor. The constructor points both font fields at one
        /// Font object, which is consistent while zoomFactor is still 1.0.
        /// </summary>
        private Font zoomRungFont = null;
        private Font rungFont = null;
        private Size clientSize;
        /// <summary>
        /// When true, most colour getters return fixed colours, yet the setters still store into
        /// the fields, so turning it off brings the custom colours back.
        /// </summary>
        private bool isUseDefaultColorToDraw = false;
        private bool contiLineForCurrRungInPrintPreview = false;
        private bool isIMEDisabled = false;
        /// <summary>
        /// Coil size defaults to 16 high and 70 wide; coilWidth also serves as the element width
        /// and as the X offset of the reference area.
        /// </summary>
        private uint coilHeight = 16;
        private uint coilWidth = 70;
        
        private uint rungSepratorHeight = 1;
        private uint commentWidth = 100;
        private uint ladderLineWidth = 2;
        private bool isRPRFixed = true;
        private bool isInputNoOfColumns = true;
        private bool canDisplayRungComment = true;
        private bool displayInfoWindow = true;
        private bool displayStatusBar = true;
        private bool displayProjectExplorer = true;
        private bool displayPropertySheet = true;
        private bool displayTagCommentEditor = true;
        private bool displayCrossRefWindow = true;
        private bool displayToolbox = true;
        private bool displayBasicInstructions = true;
        private bool displayAdvancedInstructions = true;
        private bool canDisplayLadderDiagram = true;
        private bool canDisplayMachineCode = true;
        /// <summary>
        /// Lines of comment text reserved per coil. Together with ladderLineSeperator and the
        /// single symbol line, it sets how many character heights an element adds above coilHeight;
        /// with the defaults that is three.
        /// </summary>
        private uint commentLinesPerCoil = 1;
        private uint ladderLineSeperator = 1;
        private bool canShowTagName = true;
        /// <summary>
        /// Scale applied to rungFont's size when building zoomRungFont.
        /// </summary>
        private float zoomFactor = 1.0F;
        private Color rungIndexColor = Color.Red;
        private Color lineNumberColor =Color.Black;
        private Color commentRungColor = Color.LightGray;
        private Color ladderLineColor = Color.Black; 
        private Color rungComentColor = Color.Black;
        private Color tagColor = Color.Black;
        private Color tagCommentColor = Color.Black;
        private Color coilNameColor = Color.Black;
        private Color mnemonicColor = Color.Black;
        private Color cursorBorderColor = Color.RoyalBlue;
        private Color cursorBackColor = Color.PaleTurquoise;
        private Color highlightMonitorColor = Color.Red;
        private Color highlightSimulationColor = Color.LawnGreen;
        private Color highlightOnlineEditColor = Color.Aqua;
        private Color monitoredValueColor = Color.Red;
        
        private bool isHostNameValidationChecked = true;
        private bool isEmailValidationChecked = true; 

        /// <summary>
        /// Constructor
        /// </summary>
        public LadderPreferences()
        {
            try
            {
                // The chained assignment leaves both font fields referencing the same 10 point
                // font.
                this.zoomRungFont = this.rungFont = new Font("Verdana", 10, FontStyle.Regular);
            }
            catch
            {
                // Fallback for when the named font cannot be created: same size and style, in the
                // family of the system default font.
                this.zoomRungFont = this.rungFont = new Font(SystemFonts.DefaultFont.FontFamily,10, FontStyle.Regular);
            }
        }

        /// <summary>
        ///Modification Flag
        /// </summary>
        public bool RungCommentFlag
        {
            // Read by the colour getters on every call, so leaving it set also changes the colours
            // returned later for uncommented rungs.
            get { return rungCommentFlag; }
            set { rungCommentFlag = value; }
        }

        /// <summary>
        /// Average Character Width
        /// </summary>
        public double AvrageCharacterWidth
        {
            get { return avrageCharacterWidth; }
            set { avrageCharacterWidth = value; }
        }
        
        /// <summary>
        /// Average Character Height
        /// </summary>
        public double AvrageCharacterHeight
        {
            get { return avrageCharacterHeight; }
            set { avrageCharacterHeight = value; }
        }

        /// <summary>
        /// Display info window
        /// </summary>
        public bool DisplayInfoWindow
        {
            get { return displayInfoWindow; }
            set { displayInfoWindow = value; }
        }

        /// <summary>
        /// Display status bar
        /// </summary>
        public bool DisplayStatusBar
        {
            get { return displayStatusBar; }
            set { displayStatusBar = value; }
        }

        /// <summary>
        /// Display Project Explorer window
        /// </summary>
        public bool DisplayProjectExplorer
        {
            get { return displayProjectExplorer; }
            set { displayProjectExplorer = value; }
        }
        
        /// <summary>
        /// Display Property Sheet
        /// </summary>
        public bool DisplayPropertySheet
        {
            get { return displayPropertySheet; }
            set { displayPropertySheet = value; }
        }
        
        /// <summary>
        /// Display tag comment editor
        /// </summary>
        public bool DisplayTagCommentEditor
        {
            get { return displayTagCommentEditor; }
            set { displayTagCommentEditor = value; }
        }
        
        /// <summary>
        /// Display Cross Reference window
        /// </summary>
        public bool DisplayCrossReferenceWindow
        {
            get { return displayCrossRefWindow; }
            set { displayCrossRefWindow = value; }
        }
        
        /// <summary>
        /// Display Toolbox window
        /// </summary>
        public bool DisplayToolbox
        {
            get { return displayToolbox; }
            set { displayToolbox = value; }
        }
        
        /// <summary>
        /// Display basic instructions
        /// </summary>
        public bool DisplayBasicInstructions
        {
            get { return displayBasicInstructions; }
            set { displayBasicInstructions = value; }
        }
        
        /// <summary>
        /// Display advanced instructions
        /// </summary>
        public bool DisplayAdvancedInstructions
        {
            get { return displayAdvancedInstructions; }
            set { displayAdvancedInstructions = value; }
        }
        
        /// <summary>
        /// Display ladder diagram
        /// </summary>
        public bool CanDisplayLadderDiagram
        {
            get { return canDisplayLadderDiagram; }
            set { canDisplayLadderDiagram = value; }
        }

        /// <summary>
        /// Display mnemonics
        /// </summary>
        public bool CanDisplayMnemonics
        {
            get { return canDisplayMnemonics; }
            set { canDisplayMnemonics = value; }
        }

        /// <summary>
        /// Display machine code
        /// </summary>
        public bool CanDisplayMachineCode
        {
            get { return canDisplayMachineCode; }
            set { canDisplayMachineCode = value; }
        }

        /// <summary>
        /// Display rung comment
        /// </summary>
        public bool CanDisplayRungComment
        {
            get { return canDisplayRungComment; }
            set { canDisplayRungComment = value; }
        }

        /// <summary>
        /// Show allocation number
        /// </summary>
        public bool CanShowAllocationNumber
        {
            get { return canShowAllocationNumber; }
            set { canShowAllocationNumber = value; }
        }
        
        /// <summary>
        /// Ladder line separator
        /// </summary>
        public uint LadderLineSeperator
        {
            get { return ladderLineSeperator; }
            set { ladderLineSeperator = value; }
        }

        /// <summary>
        /// Show continuous rung
        /// </summary>
        public bool CanShowContinuousRung
        {
            get { return canShowContinuousRung; }
            set { canShowContinuousRung = value; }
        }

        /// <summary>
        ///Decides if tag name should be visible or not
        /// </summary>
        public bool CanShowTagName
        {
            get { return canShowTagName; }
            set { canShowTagName = value; }
        }

        /// <summary>
        /// Coil height
        /// </summary>
        public uint CoilHeight
        {
            get { return coilHeight; }
            set { coilHeight = value; }
        }

        /// <summary>
        /// Width of each coil
        /// </summary>
        public uint CoilWidth
        {
            get { return coilWidth; }
            set { coilWidth = value; }
        }

        /// <summary>
        /// Ladder Line Width
        /// </summary>
        public uint LadderLineWidth
        {
            get { return ladderLineWidth; }
            set { ladderLineWidth = value; }
        }

        /// <summary>
        /// Ladder Line Height
        /// </summary>
        public int LadderLineHeight
        {
            get
            {
                // Worked example with the defaults: 16 + (1 + 1 + 1) * 18.0 = 70. The sum is
                // computed as a double and the int cast truncates toward zero, so 70.9 would give
                // 70.
                return ((int)(coilHeight + (((commentLinesPerCoil + this.GetSymbolLinesPerCoil()+ ladderLineSeperator)) * avrageCharacterHeight)) );
            }
         }

        /// <summary>
        ///Decides the color of the coil name in the diagram
        /// </summary>
        public Color CoilNameColor
        {
            get 
            {
                // Four outcomes: default mode with the flag set gives LightGray; default mode
                // alone gives Black; the flag alone gives commentRungColor; neither gives
                // coilNameColor.
                if (isUseDefaultColorToDraw)
                {
                    return rungCommentFlag ? Color.LightGray : Color.Black;
                }
                else
                {
                    return rungCommentFlag ? commentRungColor : coilNameColor;
                }
            }
            set { coilNameColor = value; }
        }

        /// <summary>
        /// Comment lines per coil
        /// </summary>
        public uint CommentLinesPerCoil
        {
            get { return commentLinesPerCoil; }
            set { commentLinesPerCoil = value; }
        }

        /// <summary>
        /// RPR fixed flag
        /// </summary>
        public bool IsRPRFixed
        {
            get { return isRPRFixed; }
            set { isRPRFixed = value; }
        }

        /// <summary>
        /// Input number of columns flag
        /// </summary>
        public bool IsInputNoOfColumns
        {
            get { return isInputNoOfColumns; }
            set { isInputNoOfColumns = value; }
        }
       
        /// <summary>
        /// Decides the comment rung color in the diagram
        /// </summary>
        public Color CommentRungColor
        {
            get 
            {
                // Default mode ignores the stored value and returns LightGray, the same grey the
                // other getters use for commented rungs in default mode.
                if (isUseDefaultColorToDraw)
                {
                    return Color.LightGray;
                }
                return commentRungColor;
            }
            set { commentRungColor = value; }
        }

        /// <summary>
        ///Comment width
        /// </summary>
        public uint CommentWidth
        {
            get { return commentWidth; }
            set { commentWidth = value; }
        }

        /// <summary>
        /// Decides the ladder line color
        /// </summary>
        public Color LadderLineColor
        {
            get 
            {
                // Same four-way choice as CoilNameColor, so with default mode off a commented
                // rung's line takes commentRungColor, which starts as LightGray.
                if (isUseDefaultColorToDraw)
                {
                    return rungCommentFlag ? Color.LightGray : Color.Black;
                }
                return rungCommentFlag ? commentRungColor : ladderLineColor;
            }
            set { ladderLineColor = value; }
        }

        /// <summary>
        ///Number of clumns required per page
        /// </summary>
        public int NumberofColumnsPerPage
        {
            get
            {
                return numberofColumnsPerPage;
            }

            set
            {
                this.numberofColumnsPerPage = value;
            }
        }

        /// <summary>
        /// Decides the rung index color
        /// </summary>
        public Color RungIndexColor
        {
            get 
            {
                // Default mode forces red, which is also the field's initial value, so the two
                // results differ only after a custom colour is set.
                if (isUseDefaultColorToDraw)
                {
                    return Color.Red;
                }
                return rungIndexColor;
            }
            set { rungIndexColor = value; }
        }

        /// <summary>
        /// RPR column number
        /// </summary>
        public int RPRColumnNo
        {
            get { return iRPRColumnNo; }
            set { iRPRColumnNo = value; }
        }

        /// <summary>
        /// Decides the rung comment color
        /// </summary>
        public Color RungComentColor
        {
            get 
            {
                // Ignores RungCommentFlag; default mode forces black.
                if (isUseDefaultColorToDraw)
                {
                    return Color.Black;
                }
                return rungComentColor;
            }
            set { rungComentColor = value; }
        }

        /// <summary>
        ///Rung font
        /// </summary>
        public Font RungFont
        {
            get { return rungFont; }
            set 
            { 
                // The value must not be null, because the zoomed font is rebuilt from it right
                // away. Example: a 12 point font with ZoomFactor 1.5 gives an 18 point zoomed font
                // in the same family and style.
                this.rungFont = value;
                this.zoomRungFont = new Font(rungFont.FontFamily, rungFont.Size * zoomFactor, rungFont.Style);
            }
        }
        
        /// <summary>
        /// Rung sepator height
        /// </summary>
        public uint RungSeperatorHeight
        {
            get { return rungSepratorHeight; }
            set { rungSepratorHeight = value; }
        }

        /// <summary>
        /// Decides the tag name color
        /// </summary>
        public Color TagColor
        {
            get 
            {
                if (isUseDefaultColorToDraw)
                {
                    // Same flag and default-mode rule as CoilNameColor, falling back to tagColor
                    // for an ordinary rung.
                    return rungCommentFlag ? Color.LightGray : Color.Black;
                }
                return rungCommentFlag ? commentRungColor : tagColor;
            }
            set { tagColor = value; }
        }

        /// <summary>
        /// Decides the tag comment color
        /// </summary>
        public Color TagCommentColor
        {
            get 
            {
                if (isUseDefaultColorToDraw)
                {
                    // Same rule again, with tagCommentColor as the colour for an ordinary rung in
                    // custom mode.
                    return rungCommentFlag ? Color.LightGray : Color.Black;
                }
                return rungCommentFlag ? commentRungColor : tagCommentColor;
            }
            set { tagCommentColor = value; }
        }

        /// <summary>
        ///Size of client window
        /// </summary>
        public Size ClientSize
        {
            get { return clientSize; }
            set { clientSize = value; }
        }
        
        public int TagCommentLinesCount
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Border color of the cursor that shows current position
        /// </summary>
        public Color CursorBorderColor
        {
            // The cursor, highlight and monitored-value colours skip the UseDefaultColor check and
            // return the stored field directly.
            get
            {
                return this.cursorBorderColor;
            }
            set
            {
                this.cursorBorderColor = value;
            }
        }
 
        /// <summary>
        /// Back color of the cursor that shows current position
        /// </summary>
        public Color CursorBackColor
        {
            get
            {
                return this.cursorBackColor;
            }
            set
            {
                this.cursorBackColor = value;
            }
        }
 
        /// <summary>
        /// Highlight Simulation color
        /// </summary>
        public Color HighlightSimulationColor
        {
            get
            {
                return this.highlightSimulationColor;
            }
            set
            {
                this.highlightSimulationColor = value;
            }
        }

        /// <summary>
        /// Highlight Monitoring color
        /// </summary>
        public Color HighlightMonitorColor
        {
            get
            {
                return this.highlightMonitorColor;
            }
            set
            {
                this.highlightMonitorColor = value;
            }
        }
        /// <summary>
        /// Highlight Online Edit color
        /// </summary>
        public Color HighlightOnlineEditColor
        {
            get
            {
                return this.highlightOnlineEditColor;
            }
            set
            {
                this.highlightOnlineEditColor = value;
            }
        }
        /// <summary>
        /// Monitored value color
        /// </summary>
        public Color MonitoredValueColor
        {
            get
            {
                return this.monitoredValueColor ;
            }
            set
            {
                this.monitoredValueColor = value;
            }
        }

        /// <summary>
        /// Zoom factor of the rung font
        /// </summary>
        public float ZoomFactor
        {
            get
            {
                return this.zoomFactor;
            }
            set
            {
                // The factor is stored first so the rebuild uses it. The base rungFont is left
                // unchanged, so repeated zooms do not compound: a 10 point rung font at 2.0 yields
                // a 20 point zoomed font, whatever the earlier factor was.
                this.zoomFactor = value;
                this.zoomRungFont = new Font(rungFont.FontFamily, rungFont.Size * zoomFactor, rungFont.Style);
            }
        }

        /// <summary>
        /// Line number color
        /// </summary>
        public Color LineNumberColor
        {
            get
            {
                // Default mode forces black regardless of the stored colour.
                return this.isUseDefaultColorToDraw ? Color.Black : this.lineNumberColor;
            }
            set
            {
                this.lineNumberColor = value;
            }
        }

        /// <summary>
        /// Mnemonic color
        /// </summary>
        public Color MnemonicColor
        {
            get
            {
                return this.isUseDefaultColorToDraw ? Color.Black : this.mnemonicColor;
            }
            set
            {
                this.mnemonicColor = value;
            }
        }

        /// <summary>
        /// Rung font with the zoom factor applied
        /// </summary>
        public Font ZoomRungFont
        {
            get
            {
                // Read-only; change it through RungFont or ZoomFactor.
                return this.zoomRungFont;
            }
        }

        /// <summary>
        /// Use the default colors to draw
        /// </summary>
        public bool UseDefaultColor
        {
            get
            {
                return this.isUseDefaultColorToDraw;
            }
            set
            {
                // Changes only which colour getters return fixed values; the stored custom colours
                // are kept.
                this.isUseDefaultColorToDraw = value;
            }
        }
        
        public bool ContiLineForCurrRungInPrintPreview
        {
            get
            {
                return this.contiLineForCurrRungInPrintPreview;
            }
            set
            {
                this.contiLineForCurrRungInPrintPreview = value;
            }
        }

        public bool IsIMEDisabled
        {
            get
            {
                return this.isIMEDisabled;
            }
            set
            {
                this.isIMEDisabled = value;
            }
        }


        public bool IsHostNameValidationChecked
        {
            get
            {
                return this.isHostNameValidationChecked;
            }
            set
            {
                this.isHostNameValidationChecked = value;
            }
        }
        
        public bool IsEmailValidationChecked
        {
            get
            {
                return this.isEmailValidationChecked;
            }
            set
            {
                this.isEmailValidationChecked = value;
            }
        }

        /// <summary>
        /// Returns the number of lines required to draw a coil.
        /// </summary>
        /// <returns></returns>
        public int GetSymbolLinesPerCoil()
        {
            // Fixed at one line; both height formulas add this to the comment and separator line
            // counts.
            return 1;         
        }
        
        /// <summary>
        /// Returns the width required for drawing a coil.
        /// </summary>
        /// <returns></returns>
        public uint GetRungElementWidth()
        {
            // Same value as CoilWidth, which is 70 with the defaults.
            return this.coilWidth;
        }

        /// <summary>
        /// Returns the height required for drawing a coil.
        /// </summary>
        /// <returns></returns>
        public uint GetRungElementHeight()
        {   
            // Same formula as LadderLineHeight but cast to uint; the defaults give 16 + 3 * 18.0 =
            // 70.
            return (uint)(this.coilHeight + (this.avrageCharacterHeight * (this.commentLinesPerCoil + this.GetSymbolLinesPerCoil() + this.ladderLineSeperator)));
        }
        
        /// <summary>
        ///Gets the reference area for the rung depending upon the 
        ///current attributes of the ladder diagram display
        /// </summary>
        /// <returns>the co-dinates </returns>
        public Point GetReferenceArea()
        {
            // X is the coil width and Y is 0, so with the defaults the point is (70, 0).
            return new Point((int)this.coilWidth,0);
        }
    }
}
