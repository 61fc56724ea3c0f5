using tordeTo;
using adBazaProdukcja;
using adBazaProdukcja.Encje;
using adKontrolki;
using DevExpress.XtraBars;
using Excel = Microsoft.Office.Interop.Excel;
