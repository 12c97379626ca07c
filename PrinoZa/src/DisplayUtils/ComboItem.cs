namespace PrinoZa.DisplayUtils
{
    /// <summary>
    /// A combo box entry: the function number it stands for and the text it shows.
    /// </summary>
    public class ComboItem
    {
        public ComboItem(int _function, string _text)
        {
            Function = _function;
            Text = _text;
        }

        public string Text { get; set; }
        public int Function { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
