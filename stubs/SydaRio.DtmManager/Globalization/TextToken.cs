// Stand-in for the translatable text of the outside DTM framework: either a resource token that is
// translated into the current culture, or a constant text shown as it is.
namespace SydaRio.DtmManager.Globalization
{
    public class TextToken
    {
        public TextToken(string text, bool isConstant)
        {
            Text = text;
            IsConstant = isConstant;
        }

        public string Text { get; private set; }

        public bool IsConstant { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
