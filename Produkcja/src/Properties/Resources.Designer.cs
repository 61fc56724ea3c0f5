// Strongly-typed access to Produkcja.Properties.Resources (Resources.resx), in the form that ResGen writes.
namespace Produkcja.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        internal Resources() {
        }
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Produkcja.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        internal static global::System.Drawing.Bitmap _1398397999_group {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1398397999_group", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap _1398397999_group1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1398397999_group1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap _1398398009_workers {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_1398398009_workers", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap _lock {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("_lock", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Accounting_Purchase_order_icon32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Accounting_Purchase_order_icon32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap active_directory {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("active_directory", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Add18 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add18", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Add24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add24", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Add24B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Add24B", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap add_link {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("add_link", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap administrator2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("administrator2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap administrator21 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("administrator21", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap appbar_page_copy {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("appbar_page_copy", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_down {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_down", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_left {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_left2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_left_sall {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_left_sall", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_leftM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_leftM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_leftM1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_leftM1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_right {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_right2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_right_sall {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_right_sall", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_rightM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_rightM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap arrow_up {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("arrow_up", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Arrows_Left_round_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrows_Left_round_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Arrows_Left_round_icon__1_ {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrows_Left_round_icon__1_", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Arrows_Right_round_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrows_Right_round_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Arrows_Right_round_icon1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrows_Right_round_icon1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Arrows_Right_round_icon__1_ {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Arrows_Right_round_icon__1_", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap barcode_scanner32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("barcode_scanner32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap box25B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("box25B", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap box32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("box32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap brakFlagi {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("brakFlagi", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap broken_link_cross2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("broken_link_cross2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Business_Package_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Business_Package_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Business_Package_icon1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Business_Package_icon1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Business_Packages_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Business_Packages_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap businessman {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("businessman", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap buzz32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("buzz32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Checked_52 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Checked_52", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap close32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("close32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap collaborator {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("collaborator", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap collaborator2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("collaborator2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap combo {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("combo", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap combo1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("combo1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap combo2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("combo2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap construction_worker {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("construction_worker", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap construction_workerR {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("construction_workerR", resourceCulture))); }
        }
        internal static string Cyvavo_zawieszka602 {
            get { return ResourceManager.GetString("Cyvavo_zawieszka602", resourceCulture); }
        }
        internal static global::System.Drawing.Bitmap delete {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap delete1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("delete1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap document_text_information_32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_text_information_32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap document_text_information_321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("document_text_information_321", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap down20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("down20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap drill {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("drill", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap drive_upload {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("drive_upload", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Ecommerce_Tag_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Ecommerce_Tag_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap edit {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap edit1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("edit1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Editing_Cllipboard_icon__1_ {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Editing_Cllipboard_icon__1_", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap excel32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("excel32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap file22 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("file22", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap file222 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("file222", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap filled_box1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("filled_box1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW10 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW10", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW3", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW4 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW4", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW5 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW5", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW6 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW6", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW7 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW7", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW8 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW8", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap FW9 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("FW9", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap fwBox {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("fwBox", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap fwCircle {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("fwCircle", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap fwFlaga {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("fwFlaga", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap grzejniki {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("grzejniki", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap guest {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("guest", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap haczyki {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("haczyki", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap haczyki20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("haczyki20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap help48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("help48", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap hide32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hide32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap hub2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hub2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap hub32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("hub32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap info {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("info", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap install1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("install1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap karta_limitowa_321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("karta_limitowa_321", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Kier_Bryg100 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Kier_Bryg100", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap kreator {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("kreator", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap left2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("left2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap lockC {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lockC", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap lockC2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lockC2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap lockG2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lockG2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap lockY2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("lockY2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap logo_male {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo_male", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap logo_maleM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("logo_maleM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AkceptacjaProdukcji {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AkceptacjaProdukcji", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AkceptacjaProdukcjiH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AkceptacjaProdukcjiH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AkceptacjaProdukcjiM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AkceptacjaProdukcjiM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AkceptacjaProdukcjiMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AkceptacjaProdukcjiMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AkceptacjaProdukcjiMD1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AkceptacjaProdukcjiMD1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Asortyment {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Asortyment", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Asortyment_MD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Asortyment_MD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_AsortymentH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_AsortymentH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_BibliotekaPlikow {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_BibliotekaPlikow", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_BibliotekaPlikowH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_BibliotekaPlikowH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_BibliotekaPlikowM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_BibliotekaPlikowM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Cenniki {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Cenniki", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_CennikiH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_CennikiH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_CennikiM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_CennikiM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_CennikiMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_CennikiMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_DostepyM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_DostepyM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_DostepyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_DostepyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_DrzewoMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_DrzewoMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_EwidencjaCzasow {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_EwidencjaCzasow", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_EwidencjaCzasowH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_EwidencjaCzasowH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_EwidencjaCzasowM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_EwidencjaCzasowM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_EwidencjaCzasowMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_EwidencjaCzasowMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Harmonogram {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Harmonogram", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_HarmonogramFirmyM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_HarmonogramFirmyM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_HarmonogramFirmyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_HarmonogramFirmyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_HarmonogramFirmyMD1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_HarmonogramFirmyMD1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_HarmonogramH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_HarmonogramH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_HarmonogramM1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_HarmonogramM1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Info {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Info", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Info_H {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Info_H", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_kontrolaMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_kontrolaMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Link {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Link", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_LinkH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_LinkH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ModularzeM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ModularzeM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ModularzeMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ModularzeMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_MontazowniaMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_MontazowniaMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_NormyProdukcji {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_NormyProdukcji", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_NormyProdukcjiH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_NormyProdukcjiH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_NormyProdukcjiM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_NormyProdukcjiM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_NormyProdukcjiMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_NormyProdukcjiMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Parametry {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Parametry", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Parametry_H {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Parametry_H", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Parametry_M {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Parametry_M", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Pin {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Pin", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PinH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PinH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PolaWlasneMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PolaWlasneMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Pracownicy {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Pracownicy", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PracownicyH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PracownicyH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PracownicyM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PracownicyM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PracownicyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PracownicyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ProsbyONormyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ProsbyONormyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Przeloguj {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Przeloguj", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Przeloguj_H1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Przeloguj_H1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PrzerwyM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PrzerwyM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PrzerwyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PrzerwyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PrzygotowanieProdukcji {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PrzygotowanieProdukcji", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PrzygotowanieProdukcjiH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PrzygotowanieProdukcjiH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_PrzygotowanieProdukcjiM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_PrzygotowanieProdukcjiM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Raporty {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Raporty", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_RaportyH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_RaportyH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_RaportyM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_RaportyM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_SerwisanciM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_SerwisanciM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_SerwisanciMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_SerwisanciMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StacjeRobocze {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StacjeRobocze", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StacjeRoboczeH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StacjeRoboczeH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StacjeRoboczeM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StacjeRoboczeM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StacjeRoboczeMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StacjeRoboczeMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Stanowiska {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Stanowiska", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StanowiskaH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StanowiskaH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StanowiskaM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StanowiskaM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_StanowiskaMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_StanowiskaMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Text {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Text", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_TLO {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_TLO", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_UstawieniaM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_UstawieniaM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_UstawieniaMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_UstawieniaMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Uzytkownicy {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Uzytkownicy", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_UzytkownicyH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_UzytkownicyH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_UzytkownicyMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_UzytkownicyMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Zablokuj {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Zablokuj", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_Zablokuj_H1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_Zablokuj_H1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZaopatrzenieMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZaopatrzenieMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZaopatrzenieMD1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZaopatrzenieMD1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZleceniaProdukcji {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZleceniaProdukcji", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZleceniaProdukcjiH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZleceniaProdukcjiH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZleceniaProdukcjiM {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZleceniaProdukcjiM", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap M_ZleceniaProdukcjiMD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("M_ZleceniaProdukcjiMD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap mail_2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("mail_2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Management_Manager32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Management_Manager32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap manager {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("manager", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Media_Controls_Play_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Media_Controls_Play_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Medicine_Wipes32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Medicine_Wipes32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Medicine_Wipes32_B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Medicine_Wipes32_B", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Medicine_Wipes32_T {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Medicine_Wipes32_T", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Objects_Sandglass_icon4 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Objects_Sandglass_icon4", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Office_Stuff_Planner_icon1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Office_Stuff_Planner_icon1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap oko32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("oko32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap open20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("open20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap outline2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("outline2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pause {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pause", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pgt500B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pgt500B", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pgt80 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pgt80", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pin1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pin1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pinT {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pinT", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap playback_stop_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("playback_stop_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap playback_stop_icon3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("playback_stop_icon3", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Pracownicy {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Pracownicy", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pracownicy32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pracownicy32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pracownicy321 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pracownicy321", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap PracownicyH {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("PracownicyH", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap print20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap print48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("print48", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Print_Filled_50 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Print_Filled_50", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap printer {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("printer", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap pudelko {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("pudelko", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap raport_brygadzistow {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("raport_brygadzistow", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap refresh {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("refresh", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap registry_editor {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("registry_editor", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap restart48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("restart48", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap rozwin {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("rozwin", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap running {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("running", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap save_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("save_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap SB {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SB", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap serwisant {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("serwisant", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap serwisant4 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("serwisant4", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap show_property {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("show_property", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap SO {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("SO", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap stacja {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stacja", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap stacja1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stacja1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap stacjaHD {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stacjaHD", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap stop {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("stop", resourceCulture))); }
        }
        internal static byte[] Szablon {
            get { return ((byte[])(ResourceManager.GetObject("Szablon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap szukaj20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("szukaj20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap szukaj24 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("szukaj24", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap szukaj32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("szukaj32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap testowy {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("testowy", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap truck {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("truck", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap umowa32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("umowa32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap unhaczyki2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("unhaczyki2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap unhaczyki20 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("unhaczyki20", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Updates_Available_updates_icon1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Updates_Available_updates_icon1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap V {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("V", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap V2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("V2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Very_Basic_Clock_icon {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Very_Basic_Clock_icon", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap vpn48 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vpn48", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap VV {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("VV", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap wh2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("wh2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap worker {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("worker", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap worker1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("worker1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap worker100 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("worker100", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap workerR {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("workerR", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap workers2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("workers2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap wyroby {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("wyroby", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap X {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("X", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap X2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("X2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap XX {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("XX", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap XX2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("XX2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap zaleznosci32 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zaleznosci32", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap zaleznosci_MD1 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zaleznosci_MD1", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap zwin {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("zwin", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Zwin2 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zwin2", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Zwin2B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zwin2B", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Zwin3 {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zwin3", resourceCulture))); }
        }
        internal static global::System.Drawing.Bitmap Zwin3B {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Zwin3B", resourceCulture))); }
        }
    }
}
