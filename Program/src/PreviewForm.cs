/*
 * A form that renders a PreviewModel through a Razor template in a Template folder beside the
 * executable, puts the resulting HTML into its WebBrowser and then shows itself. The constructor
 * only builds controls and keeps the parent view; RenderPreview is async void, so callers cannot
 * await it or catch its exceptions.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Builder.Base;

public sealed partial class PreviewForm : Form
{
	private ProjectView m_parents;

	private PreviewModel model;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.WebBrowser webBrowser1;

	internal PreviewForm(ProjectView ctrl)
    {
        this.InitializeComponent();
        m_parents = ctrl;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private async void RenderPreview(PreviewModel item)
    {
        model = item;

        string path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Template");


        // A new engine is built on every call, so its memory cache does not carry over to later
        // previews.
        var razorEngine = new RazorLight.RazorLightEngineBuilder()
            .UseFileSystemProject(path)
            .UseMemoryCachingProvider()
            .Build();


        string result = await razorEngine.CompileRenderAsync<PreviewModel>("ColdFusion.cshtml", item);
        webBrowser1.DocumentText = result;


        this.Show();
    }

    private void InitializeComponent()
    {
        webBrowser1 = new WebBrowser();
        Controls.Add(webBrowser1);
    }
}
