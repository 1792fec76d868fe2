/*
 * Tests the finish step and the upload of saved records to an HTTP listener started on a free
 * loopback port. The listener writes each received record as one JSON line to its record file, and
 * the tests poll that file. The customer database is seeded and read with direct SQL. Settings
 * such as sync_url and last_id are shared by the whole process, and last_id is also saved, so the
 * gap test puts it back when done.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Lanvotia;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Lanvotia.Tests
{
    /// <summary>
    /// The upload worker and 完成 against the stand-in back end on a free loopback port.
    /// </summary>
    public class SyncTests : UiTest
    {
        /// <summary>
        /// The listener the back end runs on. It is stopped in Dispose, and in the gap test to make
        /// uploads fail.
        /// </summary>
        private HttpListener server;

        public SyncTests()
        {
            // A leftover record file from an earlier run would add lines and break the counts in
            // received.
            File.Delete(SyncServer.Program.RecordFile);
            start_server();
        }

        private void start_server()
        {
            // Binding port 0 lets the system pick a free port. The probe is then stopped so the
            // listener can bind that same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = SyncServer.Program.start(port);
            // The main window's uploads go to sync_url, so it is pointed at the new port.
            Properties.Settings.Default["sync_url"] = "http://127.0.0.1:" + port + "/ypapi/ajax_savehis.php";
        }

        private static int sql(string text, params object[] values)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source =" + Environment.CurrentDirectory + "/fitting_customers_v3.db"))
            {
                conn.Open();
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = text;
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        private static JObject[] received(int count)
        {
            // Polls up to 100 times at 50 ms, about five seconds, until the file holds count
            // lines, then reads whatever is there.
            for (int i = 0; i < 100 && (!File.Exists(SyncServer.Program.RecordFile) || File.ReadAllLines(SyncServer.Program.RecordFile).Length < count); i++)
                Thread.Sleep(50);
            return File.ReadAllLines(SyncServer.Program.RecordFile).Select(JObject.Parse).ToArray();
        }

        private static int wait_last_id(int expected)
        {
            // Runs the same five-second poll on the last_id setting and returns its value even if
            // it never reached expected.
            for (int i = 0; i < 100 && Properties.Settings.Default.last_id != expected; i++)
                Thread.Sleep(50);
            return Properties.Settings.Default.last_id;
        }

        [Fact]
        public void finish_burns_the_connected_ear_saves_the_record_and_uploads_it()
        {
            // A customer is inserted and made current, since finish refuses to save without one.
            MyConfig.current_userid = sql("insert into customers(age, sex, addr, contactphone, note, newuser, illtype, illleft, illright) values('70', '男', '东街', '13900000000', '复诊', '否', 1, '轻度', '中度'); select last_insert_rowid();");
            HA3000 right = MyConfig.m_ear[1], left = MyConfig.m_ear[0];
            right.detect_ha(1);
            right.jh_readall();
            right.save_prameter_ha(1, "widebandgain", 22);
            // Program 1 of the right ear gets a gain and a note, and each ear gets one changed
            // threshold, so each change shows up in the saved and uploaded record.
            right.arr_mems_note[1] = "户外";
            right.arr_ag_acs[6] = 45;
            left.arr_ag_acs[8] = 50;
            click(w, "btn_summary");
            Assert.Contains("Memory 1: 户外", field<Label>(page(), "label_summary1").Text);
            click(page(), "btn_finish");

            int agid = MyConfig.current_agid;
            // Exactly one audiogram row with this id and customer must have every ear field and
            // the note filled, and a creation time above 0.
            Assert.Equal(1, sql("select count(*) from audiogram where id=@p0 and custid=@p1 and str_left is not null and str_right is not null and serial_left is not null and serial_right is not null and memenv_left is not null and memenv_right is not null and param_left is not null and param_right is not null and note is not null and target_left_fig6 is not null and target_right_fig6 is not null and date_created > 0", agid, MyConfig.current_userid));
            JObject r = received(1).Single();
            Assert.Equal(agid.ToString(), (string)r["agid"]);
            Assert.Equal(new[] { "13900000000", "东街", "1", "中度" }, new[] { "contactphone", "addr", "illtype", "illright" }.Select(k => (string)r[k]));
            Assert.Equal(right.encode_json_ag(), (string)r["str_right"]);
            Assert.Equal(left.encode_json_ag(), (string)r["str_left"]);
            Assert.Equal("SIM-R-0001", (string)r["serial_right"]);
            // memenv_right is split on '|', and slot 1 holds program 1's note.
            Assert.Equal("户外", ((string)r["memenv_right"]).Split('|')[1]);
            // param_right is a JSON array of programs, and element 1 carries the widebandgain of
            // 22.
            Assert.Equal(22, (int)JArray.Parse((string)r["param_right"])[1]["widebandgain"]);
            Assert.Equal(right.arr_target, JArray.Parse((string)r["target_right_fig6"]).Select(t => (string)t));
            Assert.Equal("PX 1 M CIC", (string)r["prodnote"]);
            Assert.Equal(Machineinfo.GetComputerInfo(), (string)r["appid"]);

            // The cache is set to 5 and then the aid is read back; reading 22 shows that finish
            // burned the value into the aid.
            right.save_prameter_ha(1, "widebandgain", 5);
            right.detect_ha(1);
            right.jh_readall();
            Assert.Equal(22, right.get_parameter_ha(1, "widebandgain").Value);

            // A second finish keeps the same agid and leaves one row, so it updates the record
            // rather than adding one.
            click(page(), "btn_finish");
            Assert.Equal(agid, MyConfig.current_agid);
            Assert.Equal(1, sql("select count(*) from audiogram"));
        }

        [Fact]
        public void finish_without_a_chosen_customer_says_so_and_saves_nothing()
        {
            click(w, "btn_summary");
            click(page(), "btn_finish");
            // With current_userid at 0 from the test base, finish reports that no customer was
            // chosen and writes no row.
            Assert.Equal("请先选择用户", status2());
            Assert.Equal(0, sql("select count(*) from audiogram"));
        }

        [Fact]
        public void a_new_install_uploads_each_record_once_past_a_gap_in_the_ids_and_stops_at_the_first_failure()
        {
            int saved = Properties.Settings.Default.last_id;
            try
            {
                // Ids 1 to 4 are created in the fresh database, then id 3 is deleted to leave a
                // gap.
                int custid = sql("insert into customers(contactphone) values('1'); select last_insert_rowid();");
                for (int i = 0; i < 4; i++)
                    sql("insert into audiogram(custid, date_created) values(@p0, 1700000000); select last_insert_rowid();", custid);
                sql("delete from audiogram where id=3");

                // With the listener down and last_id back at its default, a new window's upload
                // fails, and last_id must still be 1 after a second.
                server.Stop();
                Properties.Settings.Default.last_id = Convert.ToInt32(Properties.Settings.Default.Properties["last_id"].DefaultValue);
                new MainWindow().Show();
                Thread.Sleep(1000);
                Assert.Equal(1, Properties.Settings.Default.last_id);

                start_server();
                // Once the listener is back, a new window uploads records 1, 2 and 4 once each,
                // passing over the gap, and last_id reaches 5.
                new MainWindow().Show();
                Assert.Equal(5, wait_last_id(5));
                Assert.Equal(new[] { "1", "2", "4" }, received(3).Select(r => (string)r["agid"]));
            }
            finally
            {
                // last_id is saved to disk, so the earlier value is put back and saved even when
                // an assert fails.
                Properties.Settings.Default.last_id = saved;
                Properties.Settings.Default.Save();
            }
        }

        public override void Dispose()
        {
            // The listener is stopped before the base class disposes the window.
            server.Stop();
            base.Dispose();
        }
    }
}
