/*
 * Declares fourteen static text box slots shared by every instance; the class has no behaviour of
 * its own, and its constructor does nothing.
 */
using Builder.Base;
using System.Windows.Forms;

internal sealed class TextFieldSet
{
    static TextBox textBox1;

    static TextBox textBox2;

    static TextBox textBox3;

    static TextBox textBox4;

    static TextBox textBox5;

    static TextBox textBox6;

    static TextBox textBox7;

    static TextBox textBox8;

    static TextBox textBox9;

    static TextBox textBox10;

    static TextBox textBox11;

    static TextBox textBox12;

    static TextBox textBox13;

    static TextBox textBox14;

    public TextFieldSet()
    {
    }
}
