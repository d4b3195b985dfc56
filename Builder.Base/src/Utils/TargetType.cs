namespace Builder.Base.Utils;

/// <summary>Systems a library can be exported to; FontUtils.getFontRatio scales text by it.</summary>
public enum TargetType
{
    VIRTUOSO,
    KiCad6,
    LTspice
};
