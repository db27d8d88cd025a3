// Stand-in for C1.Win.C1Ribbon.C1RibbonForm of ComponentOne C1Ribbon: a Windows form with a ribbon look; here a plain Form.
using System.Windows.Forms;
namespace C1.Win.C1Ribbon
{
    public class C1RibbonForm : Form
    {
        public VisualStyle VisualStyle { get; set; }
    }
}
