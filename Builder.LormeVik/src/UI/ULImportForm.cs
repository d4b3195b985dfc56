using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Builder.Base.Domain;
using Builder.LormeVik.Config;
using Builder.LormeVik.Import;
using PELVARA.Api.Client.Models;
using PELVARA.Core.Models;

namespace Builder.LormeVik.UI
{
    /// <summary>
    /// The import view: pick a manufacturer (or all), search the online library a page at a time,
    /// see the chosen part's symbol preview and import it through the loader.
    /// </summary>
    public class ULImportForm : Form
    {
        private const int pageSize = 25;
        private const string allManufacturers = "(all manufacturers)";

        private ULApiService ulApiService;
        private ULPartImporter importer;
        private Dictionary<string, Guid> manufacturers = new Dictionary<string, Guid>();
        private DataTable results = new DataTable();
        private string query = "";

        private ComboBox manufacturerBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 180 };
        private TextBox queryBox = new TextBox { Width = 180 };
        private Button searchButton = new Button { Text = "Search", AutoSize = true };
        private Button moreButton = new Button { Text = "More", AutoSize = true, Enabled = false };
        private Button importButton = new Button { Text = "Import", AutoSize = true, Enabled = false };
        private DataGridView resultsGrid = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };
        private PictureBox previewBox = new PictureBox { Dock = DockStyle.Right, Width = 260, SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle };
        private Label statusLabel = new Label { Dock = DockStyle.Bottom, Height = 22 };

        public ULImportForm(ULApiService ulApiService, ILoader loader, IFactory factory)
        {
            this.ulApiService = ulApiService;
            this.importer = new ULPartImporter(factory, loader);

            // The four columns SearchParts fills: row number, manufacturer, part number, part id.
            results.Columns.Add("#");
            results.Columns.Add("Manufacturer");
            results.Columns.Add("Part Number");
            results.Columns.Add("Id");
            resultsGrid.DataSource = results;

            FlowLayoutPanel bar = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            bar.Controls.AddRange(new Control[] { manufacturerBox, queryBox, searchButton, moreButton, importButton });
            Text = "Import from the online part library";
            Width = 900;
            Height = 520;
            Controls.Add(resultsGrid);
            Controls.Add(previewBox);
            Controls.Add(bar);
            Controls.Add(statusLabel);
            AcceptButton = searchButton;

            searchButton.Click += async (s, e) => await Search(true);
            moreButton.Click += async (s, e) => await Search(false);
            importButton.Click += async (s, e) => await ImportSelected();
            resultsGrid.SelectionChanged += async (s, e) => await ShowPreview();
            Load += async (s, e) => await LoadManufacturers();
        }

        private string SelectedPartId
        {
            get { return resultsGrid.CurrentRow == null ? null : resultsGrid.CurrentRow.Cells[3].Value as string; }
        }

        private async System.Threading.Tasks.Task LoadManufacturers()
        {
            manufacturers = await ulApiService.GetManufacturers();
            manufacturerBox.Items.Clear();
            manufacturerBox.Items.Add(allManufacturers);
            manufacturerBox.Items.AddRange(manufacturers.Keys.OrderBy(name => name).ToArray());
            manufacturerBox.SelectedIndex = 0;
            statusLabel.Text = manufacturers.Count + " manufacturers";
        }

        /// <summary>
        /// A new search starts from an empty table; "More" appends the next page of the last query.
        /// </summary>
        private async System.Threading.Tasks.Task Search(bool newSearch)
        {
            if (newSearch)
            {
                query = queryBox.Text.Trim();
                results.Clear();
            }
            int before = results.Rows.Count;
            string manufacturer = manufacturerBox.SelectedItem as string;
            int total = manufacturers.ContainsKey(manufacturer ?? "")
                ? await ulApiService.SearchParts(query, manufacturers[manufacturer], results, pageSize)
                : await ulApiService.SearchParts(query, results, pageSize);
            // A short page means there is nothing more to fetch.
            moreButton.Enabled = total - before == pageSize;
            importButton.Enabled = total > 0;
            statusLabel.Text = total + " parts found";
        }

        private async System.Threading.Tasks.Task ShowPreview()
        {
            string partId = SelectedPartId;
            previewBox.Image = null;
            if (partId == null) return;
            SymbolPreviewData preview = await ulApiService.GetSymbolPreviewData(partId);
            if (preview != null && partId == SelectedPartId)
            {
                previewBox.Image = System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(preview.RawImageData)));
            }
        }

        /// <summary>
        /// Downloads the chosen part's library and hands its component to the loader.
        /// </summary>
        private async System.Threading.Tasks.Task ImportSelected()
        {
            string partId = SelectedPartId;
            if (partId == null) return;
            Library library = await ulApiService.GetULLibrary(new Guid(partId));
            if (library == null || library.Components.Count == 0)
            {
                statusLabel.Text = "No part file for " + resultsGrid.CurrentRow.Cells[2].Value;
                return;
            }
            Component component = library.Components.Values.First();
            statusLabel.Text = importer.ImportPart(partId, component) ? "Imported " + component.Name : "Import of " + component.Name + " failed";
        }
    }
}
