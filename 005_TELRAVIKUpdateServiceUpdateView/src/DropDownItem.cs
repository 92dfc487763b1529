namespace TELRAVIK.UpdateService.UpdateView
{
    /// <summary>
    /// An entry of a drop down: the text shown and the number it stands for.
    /// </summary>
    internal class DropDownItem
    {
        public DropDownItem(string text, int number)
        {
            this.Text = text;
            this.Number = number;
        }

        public string Text { get; private set; }

        public int Number { get; private set; }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
