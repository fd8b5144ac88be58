/*
 * A Button preset to a borderless flat style with a white background and a 10-point Century Gothic
 * font. Its two colour properties pass straight through to the flat appearance's pressed and hover
 * background colours.
 */
using System.Windows.Forms;
using System.Drawing;

public class FlatButton : Button
{
    public FlatButton()
        :base()
    {
        base.FlatStyle = FlatStyle.Flat;
        this.FlatAppearance.BorderSize = 0;
        base.Font = new Font("Century Gothic", 10, FontStyle.Regular);
        base.BackColor = Color.White;
    }
    public Color MouseDownColor
    {
        get { return this.FlatAppearance.MouseDownBackColor; }
        set { this.FlatAppearance.MouseDownBackColor = value; }
    }
    public Color MouseOverColor
    {
        get { return this.FlatAppearance.MouseOverBackColor; }
        set { this.FlatAppearance.MouseOverBackColor = value; }
    }
}
