using System.Globalization;

/// <summary>
/// Writes a coordinate the same way on every machine.
/// </summary>
internal static class PlaceholderVt
{
    internal static string ipq(double value) => value.ToString(CultureInfo.InvariantCulture);
}
