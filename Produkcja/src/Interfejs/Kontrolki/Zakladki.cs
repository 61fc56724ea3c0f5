namespace Produkcja.Interfejs.Kontrolki
{
    using adBazaProdukcja.Encje;
    using DevExpress.XtraEditors;
}
