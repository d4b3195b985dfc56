/*
 * Keeps static layout numbers: a 400 by 400 default size, 100 margins on both axes, unit steps and
 * scale, and a maxSize of 16000.
 */
using Builder.Base.Logging;
using System.Windows.Forms;

internal sealed class LayoutDefaults
{
    public LayoutDefaults()
    {
    }

    static int defaultWidth = 400;

    static int maxSize = 16000;

    static int defaultHeight = 400;

    static int marginX = 100;

    static int marginY = 100;

    static int stepX = 1;

    static int stepY = 1;

    static int scale = 1;
}
