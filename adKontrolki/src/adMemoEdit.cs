/*
 * A DevExpress MemoEdit subclass with only the base constructor.
 */
using DevExpress.XtraEditors;

namespace adKontrolki
{
    public class adMemoEdit : MemoEdit
    {
        public adMemoEdit()
            : base()
        {
        }
    }
}
