namespace Builder.Base.Utils;

/// <summary>Anchor that Origin.setOriginView moves a view's origin to.</summary>
public enum ORIGIN
{
    LOWER_LEFT,
    CENTER,
    FIRST_PIN
};
