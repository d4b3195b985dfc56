/// <summary>
/// Holds one GridPanel, ten combo boxes and five text boxes in static fields, so every caller in
/// the process sees the same controls. None is created or assigned here, so each starts null and
/// must be set before it is read.
/// </summary>
internal sealed class ComboHolder
{
    private static GridPanel gridPanel;

    private static System.Windows.Forms.ComboBox comboBox1;

    private static System.Windows.Forms.ComboBox comboBox2;

    private static System.Windows.Forms.ComboBox comboBox3;

    private static System.Windows.Forms.ComboBox comboBox4;

    private static System.Windows.Forms.ComboBox comboBox5;

    private static System.Windows.Forms.ComboBox comboBox6;

    private static System.Windows.Forms.ComboBox comboBox7;

    private static System.Windows.Forms.ComboBox comboBox8;

    private static System.Windows.Forms.ComboBox comboBox9;

    private static System.Windows.Forms.ComboBox comboBox10;

    private static System.Windows.Forms.TextBox textBox1;

    private static System.Windows.Forms.TextBox textBox2;

    private static System.Windows.Forms.TextBox textBox3;

    private static System.Windows.Forms.TextBox textBox4;

    private static System.Windows.Forms.TextBox textBox5;
}
