public sealed partial class AboutForm2
{
    public AboutForm2()
    {
        // The controls exist only after this call.
        cmf();
    }
}
