/*
 * Holds every watermark and output setting as a plain property bag meant for a property grid: each
 * public property wraps one private field and carries Category, Description, ReadOnly and usually
 * DefaultValue attributes that the grid reads for grouping, help text and editing. The constructor
 * leaves all fields at their zero, null or false values, so a caller must run setDefaultValues
 * afterwards to get the declared defaults. That method walks the public properties by reflection
 * and copies each DefaultValue into its setter. Properties without a DefaultValue, such as the
 * colors, keep their zero values after that call.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using Telerik.WinControls.UI;

namespace GFXMark
{
    /// <summary>
    /// A property grid showing this object selects TextPosition first; DefaultValue attributes also
    /// let the grid show changed values in bold and offer a reset back to the declared value.
    /// </summary>
    [DefaultProperty("TextPosition")]
    public class WMProperties
    {
     private string _copyright; 
     private ContentAlignment _textposition; 
     private Image _copyrightimage; 
     private ContentAlignment _imageposition; 
     private Font _font; 
     private bool _bestfitfontsize;

    [Description("Exif Author Name...")]
    [DefaultValue("")]
    [Category("Copyright Text Settings")]
    public string ExifAuthors { get { return _sExifAuthors; } set { _sExifAuthors = value; } }
    /// <summary>
    /// Backing field for ExifAuthors; setDefaultValues sets it to the empty string, not null.
    /// </summary>
    private string _sExifAuthors;

    [DefaultValue("")]
    [Category("Copyright Text Settings")]
    [Description("Exif Copyright...")]
    public string ExifCopyright { get { return _sExifCopyright; } set { _sExifCopyright = value; } }
    private string _sExifCopyright;

    [DefaultValue("© GFXMark")]
    [Category("Copyright Text Settings")]
    [Description("Your copyright text...")]
    public string CopyrightText { get { return _copyright; } set { _copyright = value; } }

    [DefaultValue(ContentAlignment.BottomCenter)]
    [Category("Copyright Text Settings")]
    [Description("Copyright text position in the image.")]
    public ContentAlignment TextPosition { get { return _textposition; } set { _textposition = value; } }

    /// <summary>
    /// The Type-plus-string form of DefaultValue builds the value through the Font converter, so
    /// setDefaultValues assigns a real Arial 12pt bold Font object rather than the string.
    /// </summary>
    [Description("Copyright text font.")]
    [Category("Copyright Text Settings")]
    [DefaultValue(typeof(Font), "Arial, 12pt, style=Bold")]
    public Font Font { get { return _font; } set { _font = value; } }

    /// <summary>
    /// Marked ReadOnly for the grid only; setDefaultValues still sets it to true because reflection
    /// calls the public setter, which ignores that attribute.
    /// </summary>
    [ReadOnly(true)]
    [Category("Copyright Text Settings")]
    [Description("Copyright text font.")]
    [DefaultValue(true)]
    public bool FontSizeBestFit { get { return _bestfitfontsize; } set { _bestfitfontsize = value; } }

    bool _bKeepOriginalEXIF;

     /// <summary>
     /// No DefaultValue here, so setDefaultValues leaves TextColor at Color.Empty; LightTextColor,
     /// DarkTextColor, ImageBorderColor and DiagonalLinesColor behave the same way.
     /// </summary>
     [Category("Copyright Text Settings")]
     [ReadOnly(false)]
     [Description("Copyright text Color.")]
     public Color TextColor { get { return _textColor; } set { _textColor = value; } }
     private Color _textColor;

     /// <summary>
     /// Backing field for TextOpacity; the setter stores any int unchanged, with no clamping.
     /// </summary>
     private int _text_opacity;

     [Category("Copyright Text Settings")]
     [ReadOnly(false)]
     [Description("Copyright Watermark Text Opacity.")]
     [DefaultValue(60)]
     public int TextOpacity { get { return _text_opacity; } set { _text_opacity = value; } }

     private int _text_CorrectedSize;

     /// <summary>
     /// Defaults to 0, and like the other int settings it is stored exactly as given.
     /// </summary>
     [DefaultValue(0)]
     [Category("Watermark Correct Font Size")]
     [Description("Watermark Correct Font Size.")]
     [ReadOnly(false)]
     public int TextCorrectedSize { get { return _text_CorrectedSize; } set { _text_CorrectedSize = value; } }

    [DefaultValue(null)]
    [Category("Copyright Image Settings")]
    [Description("Copyright image.")]
    public Image CopyrightImage { get { return _copyrightimage; } set { _copyrightimage = value; } }

    /// <summary>
    /// The format is kept as a plain int code; nothing in this class maps it to an image format.
    /// </summary>
    [Description("Output Image Format.")]
    [Category("Output Image Format")]
    [ReadOnly(false)]
    [DefaultValue(0)]
    public int OutputImageFormat { get { return _nOutputImageFormat; } set { _nOutputImageFormat = value; } }
    private int _nOutputImageFormat;

    [DefaultValue(ContentAlignment.TopRight)]
    [Category("Copyright Image Settings")]
    [Description("Copyright image position in the main Image.")]
    public ContentAlignment ImagePosition { get { return _imageposition; } set { _imageposition = value; } }

    private int _jpgQuality;
    [Description("JPG Image Quality.")]
    [Category("Output Image Settings")]
    [DefaultValue(95)]
    [ReadOnly(false)]
    public int JPEGQuality { get { return _jpgQuality; } set { _jpgQuality = value; } }

    [Category("Keep Original EXIF")]
    [Description("Keep original EXIF Information.")]
    [DefaultValue(true)]
    [ReadOnly(false)]
    public bool KeepOriginalEXIF { get { return _bKeepOriginalEXIF; } set { _bKeepOriginalEXIF = value; } }

    private bool _bKeepOriginalSizes;

    [DefaultValue(true)]
    [Description("Keep original input image sizes, do not resize the output images.")]
    [Category("Keep Original Image Sizes")]
    [ReadOnly(false)]
    public bool KeepOriginalSizes { get { return _bKeepOriginalSizes; } set { _bKeepOriginalSizes = value; } }

    /// <summary>
    /// DefaultValue(null) on a Size: when setDefaultValues passes null to this value-type setter,
    /// reflection supplies a zero-initialized Size, so the resolution becomes 0 by 0.
    /// </summary>
    [DefaultValue(null)]
    [Description("Resize to specified Maximum Width and Height while maintaining Aspect Ratio.")]
    [Category("Resize Resolution")]
    [ReadOnly(false)]
    public Size ResizeResolution { get { return _ResizeResolution; } set { _ResizeResolution = value; } }
    private Size _ResizeResolution;

    private bool _bTiledWatermark;
    private bool _bDiagonalLines;

    /// <summary>
    /// Locked in the grid but still set to true by setDefaultValues, as with CreateDiagonalLines.
    /// </summary>
    [Category("Create Tiled Watermark")]
    [Description("Create Tiled Watermark.")]
    [DefaultValue(true)]
    [ReadOnly(true)]
    public bool TiledWatermarkEnabled { get { return _bTiledWatermark; } set { _bTiledWatermark = value; } }

    private int _nTiledWatermarkNum;
    private int _nTiledWatermarkAlign;

    /// <summary>
    /// Alignment is an int code with default 1; its meaning is decided by the code that reads it.
    /// </summary>
    [Description("Tiled Watermark Alignment.")]
    [Category("Tiled Watermark Alignment")]
    [DefaultValue(1)]
    [ReadOnly(false)]
    public int TiledWatermarkAlignment { get { return _nTiledWatermarkAlign; } set { _nTiledWatermarkAlign = value; } }

    [Category("Create Diagonal Lines")]
    [Description("Create Diagonal Lines.")]
    [DefaultValue(true)]
    [ReadOnly(true)]
    public bool CreateDiagonalLines { get { return _bDiagonalLines; } set { _bDiagonalLines = value; } }


    /// <summary>
    /// Default is 97 tiles; the setter accepts any int, including zero or negatives.
    /// </summary>
    [ReadOnly(false)]
    [Category("Number of Watermark Tiles")]
    [Description("Total Watermark Tiles / Copies.")]
    [DefaultValue(97)]
    public int TiledWatermarkNumber { get { return _nTiledWatermarkNum; } set { _nTiledWatermarkNum = value; } }

    private int _nDarkPercent;

    [ReadOnly(false)]
    [Category("Dark Percent")]
    [Description("Image Darkness Percent. Used for Brightness-Aware Watermark")]
    [DefaultValue(40)]
    public int DarkPercent { get { return _nDarkPercent; } set { _nDarkPercent = value; } }

    private bool _bEnableBrightnessAware;

    [Description("Enable Brightness-Aware Watermark.")]
    [Category("Enable Brightness-Aware")]
    [ReadOnly(false)]
    [DefaultValue(false)]
    public bool EnableBrightnessAware { get { return _bEnableBrightnessAware; } set { _bEnableBrightnessAware = value; } }

    private bool _bEnableBrightnessAwareTransparency;

    [Category("Enable Brightness-Aware Transparency")]
    [ReadOnly(false)]
    [Description("Enable Brightness-Aware Watermark Transparency.")]
    [DefaultValue(false)]
    public bool EnableBrightnessAwareTransparency { get { return _bEnableBrightnessAwareTransparency; } set { _bEnableBrightnessAwareTransparency = value; } }


    private int _nBrightnessTreshold;

    /// <summary>
    /// The 1 to 250 range appears only in the description text; the setter stores whatever int it
    /// receives.
    /// </summary>
    [Description("Brightness Detection Treshold. Used by Brightness-Aware Watermark. Value 1 to 250.")]
    [DefaultValue(97)]
    [Category("Brightness Treshold")]
    [ReadOnly(false)]
    public int BrightnessTreshold { get { return _nBrightnessTreshold; } set { _nBrightnessTreshold = value; } }

    private Color _lightTextColor;

    /// <summary>
    /// Has no DefaultValue, so it stays Color.Empty until something assigns it, as does
    /// DarkTextColor below.
    /// </summary>
    [ReadOnly(false)]
    [Category("Light Text Color")]
    [Description("Light Text Color used for Dark Images. Used only if Brightness-Aware Watermark is enabled.")]
    public Color LightTextColor { get { return _lightTextColor; } set { _lightTextColor = value; } }

    private Color _darkTextColor;

    [Category("Dark Text Color")]
    [ReadOnly(false)]
    [Description("Dark Text Color used for Dark Images. Used only if Brightness-Aware Watermark is enabled.")]
    public Color DarkTextColor { get { return _darkTextColor; } set { _darkTextColor = value; } }

    private bool _bAddImageBorder;

    [Description("Add a border to output image.")]
    [Category("Add Image Border")]
    [ReadOnly(false)]
    [DefaultValue(false)]
    public bool AddImageBorder { get { return _bAddImageBorder; } set { _bAddImageBorder = value; } }

    private Color _cImageBorderColor;

    [ReadOnly(false)]
    [Category("Image Border Color")]
    [Description("Image Border Color.")]
    public Color ImageBorderColor { get { return _cImageBorderColor; } set { _cImageBorderColor = value; } }

    private int _nImageBorderSize;

    [DefaultValue(5)]
    [Category("Image Border Size")]
    [Description("Image Border Size.")]
    [ReadOnly(false)]
    public int ImageBorderSize { get { return _nImageBorderSize; } set { _nImageBorderSize = value; } }

    /// <summary>
    /// MinimumOpacity and MaximumOpacity are set independently; this class keeps no ordering rule
    /// between them.
    /// </summary>
    private int _nMinTransparency;

     [Category("Minimum Brightness-Aware Watermark Transparency")]
     [Description("Minimum Brightnes-Aware Watermark Transparency.")]
     [DefaultValue(20)]
     [ReadOnly(false)]
     public int MinimumOpacity { get { return _nMinTransparency; } set { _nMinTransparency = value; } }

    private int _nMaxTransparency;

    [ReadOnly(false)]
    [Category("Maximum Brightness-Aware Watermark Transparency")]
    [Description("Maximum Brightness-Aware Watermark Transparency")]
    [DefaultValue(70)]
    public int MaximumOpacity { get { return _nMaxTransparency; } set { _nMaxTransparency = value; } }


    private bool _bPreviewSelectedImage;

    [ReadOnly(false)]
    [Category("Preview Selected Image")]
    [Description("Preview Selected Image.")]
    [DefaultValue(true)]
    public bool PreviewSelectedImage { get { return _bPreviewSelectedImage; } set { _bPreviewSelectedImage = value; } }

    private bool _bEnableDiagonalLines;

    [Description("Enable Diagonal Lines.")]
    [Category("Enable Diagonal Lines")]
    [ReadOnly(false)]
    [DefaultValue(false)]
    public bool EnableDiagonalLines { get { return _bEnableDiagonalLines; } set { _bEnableDiagonalLines = value; } }

    private int _nDiagonalLineOpacity;

    [Category("Diagonal Lines Opacity")]
    [ReadOnly(false)]
    [Description("Diagonal Lines Opacity")]
    [DefaultValue(50)]
    public int DiagonalLinesOpacity { get { return _nDiagonalLineOpacity; } set { _nDiagonalLineOpacity = value; } }

    private Color _clrDiagonalLine;

    [ReadOnly(false)]
    [Description("Diagonal Lines Color.")]
    [Category("Diagonal Lines Color")]
    public Color DiagonalLinesColor { get { return _clrDiagonalLine; } set { _clrDiagonalLine = value; } }

    private int _nDiagonalLineStyle;

    /// <summary>
    /// The style is an int code defaulting to 0, with no mapping in this class.
    /// </summary>
    [Category("Diagonal Lines Style")]
    [ReadOnly(false)]
    [Description("Diagonal Lines Style")]
    [DefaultValue(0)]
    public int DiagonalLineStyle { get { return _nDiagonalLineStyle; } set { _nDiagonalLineStyle = value; } }

    private int _nNumDiagonalLines;

    [ReadOnly(false)]
    [Category("Number of Diagonal Lines")]
    [Description("Number of Diagonal Lines")]
    [DefaultValue(0)]
    public int DiagonalLinesNumber { get { return _nNumDiagonalLines; } set { _nNumDiagonalLines = value; } }

    private int _nDiagonalLineWidth;

    [DefaultValue(1)]
    [Category("Diagonal Lines Width")]
    [Description("Diagonal Lines Width")]
    [ReadOnly(false)]
    public int DiagonalLinesWidth { get { return _nDiagonalLineWidth; } set { _nDiagonalLineWidth = value; } }

    private bool _bUseWatermarkImage;

     [Category("Use Watermark Image")]
     [DefaultValue(false)]
     [Description("Use Watermark Image.")]
     [ReadOnly(false)]
     public bool UseWatermarkImage { get { return _bUseWatermarkImage; } set { _bUseWatermarkImage = value; } }

     private string _sWatermarkImageFile;

     [DefaultValue("")]
     [Category("Watermark Image File")]
     [Description("Watermark Image File")]
     public string WatermarkImageFile { get { return _sWatermarkImageFile; } set { _sWatermarkImageFile = value; } }

     /// <summary>
     /// Backing field for WatermarkRotation, the only float setting here.
     /// </summary>
     private float _fRotateWatermark;

     [Description("Watermark Rotation.")]
     [ReadOnly(false)]
     [Category("Watermark Rotation")]
     [DefaultValue(0)]
     public float WatermarkRotation { get { return _fRotateWatermark; } set { _fRotateWatermark = value; } }



        /// <summary>
        /// Leaves every field at its zero value; call setDefaultValues next to apply the attribute
        /// defaults.
        /// </summary>
        public WMProperties()
        {
        }

        /// <summary>
        /// Resets every property that carries a DefaultValue attribute to that value, overwriting
        /// any current setting; properties without one keep their current values, so calling it on
        /// a used object leaves the colors as they were.
        /// </summary>
        public void setDefaultValues()
        {
            // Without binding flags this returns only public properties, so each setting is
            // reached through its property and no backing field is read or written directly.
            PropertyInfo[] pinfo = this.GetType().GetProperties();

            for (int i = 0; i < pinfo.Length; i++)
            {
                // With inherit false only attributes declared on the property itself count;
                // properties without one return an empty array and are skipped.
                object[] att = pinfo[i].GetCustomAttributes(typeof(DefaultValueAttribute), false);
                if (att.Length > 0)
                {
                    // DefaultValueAttribute cannot be applied more than once to a member, so the
                    // first element is the only one.
                    DefaultValueAttribute dv = (DefaultValueAttribute)att[0];
                    // Goes through the public setter, so for example TextPosition becomes
                    // BottomCenter, TextOpacity becomes 60 and JPEGQuality becomes 95.
                    pinfo[i].SetValue(this, dv.Value, null);
                }
            }
        }


    }//class
}
