namespace adKontrolki
{
    /// <summary>
    /// Pozycja listy: obiekt Value i tekst, który lista pokazuje.
    /// </summary>
    public class Item<T>
    {
        public T Value { get; set; }
        public string Text { get; set; }

        public Item(T value, string text)
        {
            Value = value;
            Text = text;
        }

        public override string ToString()
        {
            return Text ?? "";
        }
    }
}
