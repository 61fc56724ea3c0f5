// adWspolne.Tuple2: the maker's mutable tuples (like System.Tuple, but each item can be set), in the
// arities the callers use. Their text is that of Item1, as callers list them in combo boxes by it.
namespace adWspolne
{
    /// <summary>
    /// Single-item form. The constructor sets Item1, but the setter stays public, so any code
    /// holding the instance can replace the value later. No arity here overrides Equals or
    /// GetHashCode, so two instances with equal items are still different dictionary keys and
    /// compare as unequal.
    /// </summary>
    public class Tuple2<T1>
    {
        public T1 Item1 { get; set; }
        public Tuple2(T1 item1)
        {
            Item1 = item1;
        }
        /// <summary>
        /// The null test keeps a missing first item from throwing and shows it as an empty string.
        /// For a non-nullable value type T1 the test is never true, so the item's own text is
        /// returned, for example "0" for an int.
        /// </summary>
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    /// <summary>
    /// From two items up, only Item1 reaches ToString. The other items can change without changing
    /// the text a list shows.
    /// </summary>
    public class Tuple2<T1,T2>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        /// <summary>
        /// Arguments are stored in order with no checks, so null is accepted for any reference-type
        /// item.
        /// </summary>
        public Tuple2(T1 item1, T2 item2)
        {
            Item1 = item1;
            Item2 = item2;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    public class Tuple2<T1,T2,T3>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    public class Tuple2<T1,T2,T3,T4>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    public class Tuple2<T1,T2,T3,T4,T5>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public T5 Item5 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    public class Tuple2<T1,T2,T3,T4,T5,T6>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public T5 Item5 { get; set; }
        public T6 Item6 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
            Item6 = item6;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    /// <summary>
    /// Seven items is the largest arity before the jump to ten. Unlike System.Tuple, no form nests
    /// a further tuple in a Rest item, so each arity is a separate class chosen by the number of
    /// type arguments.
    /// </summary>
    public class Tuple2<T1,T2,T3,T4,T5,T6,T7>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public T5 Item5 { get; set; }
        public T6 Item6 { get; set; }
        public T7 Item7 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
            Item6 = item6;
            Item7 = item7;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    /// <summary>
    /// The type-argument counts declared here are 1 to 7, 10 and 12. A use with eight or nine
    /// values must take the ten- or twelve-item form and pass default values for the extra items.
    /// </summary>
    public class Tuple2<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public T5 Item5 { get; set; }
        public T6 Item6 { get; set; }
        public T7 Item7 { get; set; }
        public T8 Item8 { get; set; }
        public T9 Item9 { get; set; }
        public T10 Item10 { get; set; }
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7, T8 item8, T9 item9, T10 item10)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
            Item6 = item6;
            Item7 = item7;
            Item8 = item8;
            Item9 = item9;
            Item10 = item10;
        }
        /// <summary>
        /// The same rule holds for every arity: an empty string for a null Item1, otherwise Item1's
        /// own text, with Item2 to Item10 ignored.
        /// </summary>
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
    public class Tuple2<T1,T2,T3,T4,T5,T6,T7,T8,T9,T10,T11,T12>
    {
        public T1 Item1 { get; set; }
        public T2 Item2 { get; set; }
        public T3 Item3 { get; set; }
        public T4 Item4 { get; set; }
        public T5 Item5 { get; set; }
        public T6 Item6 { get; set; }
        public T7 Item7 { get; set; }
        public T8 Item8 { get; set; }
        public T9 Item9 { get; set; }
        public T10 Item10 { get; set; }
        public T11 Item11 { get; set; }
        public T12 Item12 { get; set; }
        /// <summary>
        /// Twelve-item form, the largest. All twelve arguments are required, since this constructor
        /// has no optional parameters or shorter overloads.
        /// </summary>
        public Tuple2(T1 item1, T2 item2, T3 item3, T4 item4, T5 item5, T6 item6, T7 item7, T8 item8, T9 item9, T10 item10, T11 item11, T12 item12)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
            Item4 = item4;
            Item5 = item5;
            Item6 = item6;
            Item7 = item7;
            Item8 = item8;
            Item9 = item9;
            Item10 = item10;
            Item11 = item11;
            Item12 = item12;
        }
        public override string ToString() { return Item1 == null ? "" : Item1.ToString(); }
    }
}
