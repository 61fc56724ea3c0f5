  /*
   * Wizard page where the user either names a new SQL Server database or picks an existing one
   * from the server, then has that choice checked against sys.databases before Dalej is raised.
   * The host must set ConnectionStringMaster before the user checks or continues. The checks and
   * the list loading reuse that builder in place and rewrite its InitialCatalog to master. After
   * Dalej, the host can read RodzajBazy and ConnectionStringProdukcja to learn the chosen mode and
   * database. Anuluj is only forwarded from the cancel button.
   */
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using System.Windows.Forms;
  using static Produkcja.Ustawienia;
  using System.Diagnostics;
  using Produkcja.Properties;
  namespace Produkcja.Interfejs.Instalator
  {
      public partial class Z_Instalator_05WyborBazy : UserControl
      {
          public event EventHandler Dalej;
          public event EventHandler Anuluj;

          public SqlConnectionStringBuilder ConnectionStringMaster;
          public RodzajBazy RodzajBazy;
          /// <summary>
          /// Builds a new builder from the master string, so the catalog set here never reaches
          /// ConnectionStringMaster. With Nowa checked the catalog is the typed name, otherwise the
          /// combo text; for example, a typed name Prod_2 gives InitialCatalog Prod_2 on the master
          /// server settings.
          /// </summary>
          public SqlConnectionStringBuilder ConnectionStringProdukcja
          {
              get
              {
                  SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(ConnectionStringMaster.ConnectionString);
                  if (f_op_Nowa.Checked)
                      builder.InitialCatalog = f_nazwa.Text;
                  else
                      builder.InitialCatalog = cbBazaDanych.Text;
                  return builder;
              }
          }

          public Z_Instalator_05WyborBazy()
          {
              InitializeComponent();
          }
          
          /// <summary>
          /// RodzajBazy is set only after Sprawdz passes, so a failed check leaves the earlier
          /// value in place; listeners get the button as sender.
          /// </summary>
          private void f_dalej_Click(object sender, EventArgs e)
          {
              if(Sprawdz())
              {
                  if (f_op_Nowa.Checked)
                      this.RodzajBazy = RodzajBazy.Nowa;
                  if (f_op_Istniejaca.Checked)
                      this.RodzajBazy = RodzajBazy.Dołączona;
                  if (Dalej != null)
                      Dalej(sender, e);
              }
          }


        /// <summary>
        /// Only the two adLabelShow headings are reset; the chosen option, the typed name and the
        /// loaded database list keep their values.
        /// </summary>
        public void Reset()
        {
            adLabelShow1.Reset();
            adLabelShow2.Reset();
        }

          private void cbBazaDanych_QueryPopUp(object sender, CancelEventArgs e)
          {
              // The server's database list is loaded lazily on the first opening and kept
              // afterwards, so databases created later do not appear.
              if(cbBazaDanych.Properties.Items.Count == 0)
              {
                  // sb is the same object as ConnectionStringMaster, so setting master here
                  // changes the field every other member reads.
                  SqlConnectionStringBuilder sb = ConnectionStringMaster;
                  if (sb != null)
                  {
                      sb.InitialCatalog = "master";
                      SqlConnection co = new SqlConnection(sb.ToString());

                      SqlCommand cm = co.CreateCommand();
                      cm.CommandType = CommandType.Text;
                      cm.CommandText = 
  @"SELECT name FROM sys.databases WHERE state <> 6";
                      try
                      {
                          co.Open();
                          DataTable dt = new DataTable();
                          dt.Load(cm.ExecuteReader());
                          foreach(DataRow r in dt.Rows)
                              cbBazaDanych.Properties.Items.Add(r["name"].ToString());
                      }
                      catch
                      {
                          // Any connection or query failure cancels the popup; while the list is
                          // still empty, the next opening tries again.
                          e.Cancel = true;
                      }
                      finally
                      {
                          co.Close();
                      }
                  }
              }
          }

          private void cbBazaDanych_Validating(object sender, CancelEventArgs e)
          {
              // Under Mono a closing form validates every child, also this page before the wizard reached it.
              if (ConnectionStringMaster != null) Validacja();
          }

          /// <summary>
          /// Answers whether the combo text names a database on the server by counting matching
          /// rows in sys.databases. A connection or query error also yields false, so callers
          /// cannot tell a missing database from an unreachable server.
          /// </summary>
          private bool Validacja()
          {
              SqlConnectionStringBuilder sb = ConnectionStringMaster;
              sb.InitialCatalog = "master";
              sb.ApplicationName = Handler.NazwaAplikacji;
              SqlConnection co = new SqlConnection(sb.ToString());

              try
              {
                  co.Open();
                  SqlCommand cm = co.CreateCommand();
                  cm.CommandText =
  @"SELECT CONVERT(BIT, CASE WHEN COUNT(1) > 0 THEN 1 ELSE 0 END) AS has FROM sys.databases WHERE name = @name";
                  // The name is passed as a parameter, so it never becomes part of the SQL text.
                  cm.Parameters.Add(new SqlParameter("@name", cbBazaDanych.Text));
                  bool istnieje = (bool)cm.ExecuteScalar();
                  if (!istnieje)
                  {
                      return false;
                  }
                  return true;
              }
              catch
              {
                  return false;
              }
              finally
              {
                  if (co != null && co.State != ConnectionState.Closed)
                      co.Close();
              }
          }

          /// <summary>
          /// Shared by the Next and Check buttons. It returns true only when an option is chosen
          /// and its name passes; each failing case shows its own message box before returning
          /// false.
          /// </summary>
          private bool Sprawdz()
          {
              if (f_op_Istniejaca.Checked || f_op_Nowa.Checked)
              {
                  if(f_op_Nowa.Checked)
                  {
                      // The cleaned name is written back into the box, so the user sees what will
                      // be used; for example, "  moja baza " becomes "moja_baza" with 9
                      // characters, while "ab" is rejected as too short.
                      f_nazwa.Text = f_nazwa.Text.Trim().Replace(" ", "_");
                      if (f_nazwa.Text.Length < 3)
                      {
                          MessageBox.Show("Nazwa bazy powinna mieć co najmniej 3 znaki długości", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                          return false;
                      }
                      SqlConnectionStringBuilder sb = ConnectionStringMaster;
                      sb.InitialCatalog = "master";
                      sb.ApplicationName = Handler.NazwaAplikacji;
                      SqlConnection co = new SqlConnection(sb.ToString());

                      try
                      {
                          co.Open();
                          SqlCommand cm = co.CreateCommand();
                          cm.CommandText =
  @"SELECT CONVERT(BIT, CASE WHEN COUNT(1) > 0 THEN 1 ELSE 0 END) AS has FROM sys.databases WHERE name = @name";
                          cm.Parameters.Add(new SqlParameter("@name", f_nazwa.Text));
                          // For a new database the check is the reverse of Validacja: an existing
                          // name is an error.
                          bool istnieje = (bool)cm.ExecuteScalar();
                          if (istnieje)
                          {
                              MessageBox.Show("Taka baza już istnieje na serwerze", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                              return false;
                          }
                          return true;
                      }
                      catch
                      {
                          MessageBox.Show("Błąd połączenia z serwerem baz danych", "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                          return false;
                      }
                      finally
                      {
                          if (co != null && co.State != ConnectionState.Closed)
                              co.Close();
                      }
                  }
                  else
                  {
                      // Any false from Validacja, whether the database is missing or the server
                      // unreachable, leads to the same message.
                      if(!Validacja())
                      {
                          MessageBox.Show("Błąd połączenia z wybraną bazą", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                          return false;
                      }
                      return true;
                  }
              }
              else
              {
                  MessageBox.Show("Trzeba wybrać jedną z opcji", "Błędne dane", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return false;
              }
          }

          /// <summary>
          /// Runs the same checks as Next without raising Dalej or changing RodzajBazy.
          /// </summary>
          private void f_sprawdz_Click(object sender, EventArgs e)
          {
              if(Sprawdz())
              {
                  MessageBox.Show("Dane poprawne", "Dane poprawne", MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
          }

          /// <summary>
          /// Only the control for the chosen mode is enabled; the other keeps its text, and
          /// ConnectionStringProdukcja ignores it.
          /// </summary>
          private void f_op_Nowa_CheckedChanged(object sender, EventArgs e)
          {
              f_nazwa.Enabled = true;
              cbBazaDanych.Enabled = false;
          }

          private void f_op_Istniejaca_CheckedChanged(object sender, EventArgs e)
          {
              f_nazwa.Enabled = false;
              cbBazaDanych.Enabled = true;
          }

          private void f_anuluj_Click(object sender, EventArgs e)
          {
              if (Anuluj != null)
                  Anuluj(sender, e);
          }

          /// <summary>
          /// Clicking the small logo asks the shell to open a web address in the default handler.
          /// </summary>
          private void pictureBox2_Click(object sender, EventArgs e)
          {
              Process.Start("https://www.vendor.example");
          }
          
      }
  }
