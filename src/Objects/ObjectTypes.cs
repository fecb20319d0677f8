/*
 * Type codes of the objects on a page. GUIType is DrawRectangle.f13Type: 1..16 touch controls,
 * 100..130 display variables. AreaType is the same touch code minus one, as the 13-file import
 * counts it.
 */
namespace BizDraw.Objects
{
    public enum GUIType
    {
        rect = 1,
        POPupMenu = 2,
        IncAdjust = 3,
        DragBar = 4,
        KeyBase = 5,
        KeyBase_Inc = 6,
        KeyBase_Code = 7,
        KeyBase_Input = 8,
        KeyBase_GBK = 9,
        Paramconfig = 10,
        KeyCode_DESC = 11,
        RotateAdjust = 12,
        SwipeAdjust = 13,
        ScreenSwipeAdjust = 14,
        PageDragABar = 15,
        BITbutton = 16,
        ICONvar = 100,
        AnimDispICO = 101,
        SliderPage = 102,
        ArtText = 103,
        ICONanim = 104,
        ICONrotate = 105,
        DataVarDisplay = 106,
        TextDisplay = 107,
        RTCDisplay = 108,
        ClockDisplay = 109,
        CurveDraw = 110,
        ExCurveDraw = 111,
        GraphsDis = 112,
        AppDis = 113,
        bitIcon = 114,
        TimeDisplay = 115,
        ScrTextDisplay = 116,
        QRCode = 117,
        ZoneScrolling = 118,
        DataWindow = 119,
        ZoneLightSetting = 120,
        ASSDisplay = 121,
        DGUSIITextDisplay = 122,
        ICONPageTrans = 123,
        VarJpeg = 124,
        BICONVAR = 125,
        ROLL_CHAR = 126,
        GtfShow = 127,
        CameraShow = 128,
        video = 129,
        ProgressBar = 130
    }

    public enum AreaType
    {
        isKeyCode = 6,
        isText = 7,
        isGb2312Input = 8,
        isParamConfig = 9,
        isKeycodereturn = 10,
        isRotateadjust = 11,
        isSwipeAdjust = 12,
        isSwipe = 13,
        isICONDrag = 14,
        isBitButton = 15
    }

    /// <summary>
    /// Types the pointer's click mode previews: the first two are icon types whose press turns
    /// the icon a quarter, the others show their pressed image on release.
    /// </summary>
    public enum BitType
    {
        PicSelect = (int)GUIType.ICONvar,
        OutControlImage = (int)GUIType.ICONrotate,
        VP = (int)GUIType.rect,
        Word = (int)GUIType.KeyBase_Input,
        VPTest = (int)GUIType.DataVarDisplay,
        VPTestSck = (int)GUIType.TextDisplay,
        Curve = (int)GUIType.CurveDraw,
        BitControlControl = (int)GUIType.BITbutton
    }

    /// <summary>Which objects a page shows and lets the user move (Document.Showtype).</summary>
    public enum ShowType
    {
        ALl = 0,
        PView = 1,
        PControl = 2
    }
}
