/*
 * Checks the program page in four ways: the per-program defaults it parses from its ids file,
 * restoring one program from them, copying a program to the other ear, and keeping a typed note. A
 * private parser fills arr_mems_xml. The tests then call save, write and burn steps on HA3000
 * objects directly and read the results back through get_parameter_ha.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Lanvotia;
using Xunit;

namespace Lanvotia.Tests
{
    /// <summary>
    /// 程序设置 ends its default and paste actions with a MessageBox, so these tests run the code
    /// those actions run, in their order, without the button.
    /// </summary>
    public class MemoryTests : UiTest
    {
        /// <summary>
        /// Runs the page's private parser and returns the array it fills; slots past the last
        /// program stay null.
        /// </summary>
        private static HAMemory[] parse_ids(form_memory f)
        {
            typeof(form_memory).GetMethod("parse_ids_fromxml", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, null);
            return field<HAMemory[]>(f, "arr_mems_xml");
        }

        private form_memory open_memory()
        {
            click(w, "button_memory");
            return (form_memory)page();
        }

        private static int value(int earid, int memidx, string name)
        {
            return MyConfig.m_ear[earid].get_parameter_ha(memidx, name).Value;
        }

        [Fact]
        public void the_ids_file_holds_every_parameter_of_six_programs_in_range()
        {
            HAMemory[] mems = parse_ids(open_memory());
            HA3000 ha = MyConfig.m_ear[1];
            // Parameter arrays end at the first null, so TakeWhile gives the names in use. Program
            // 0 of the right ear sets the expected order.
            string[] names = ha.arr_mems[0].arr_parameters.TakeWhile(p => p != null).Select(p => p.name).ToArray();
            for (int i = 0; i < 6; i++)
            {
                HAParameter[] ps = mems[i].arr_parameters.TakeWhile(p => p != null).ToArray();
                Assert.Equal(i, mems[i].mem_idx);
                Assert.Equal(names, ps.Select(p => p.name));
                // Each default must lie inside that parameter's Min and Max, as the right ear's
                // program 0 reports them.
                Assert.All(ps, p => Assert.InRange(p.param_value, ha.get_parameter_ha(0, p.name).Min, ha.get_parameter_ha(0, p.name).Max));
            }
            // Only six programs are filled, so slot 6 stays null.
            Assert.Null(mems[6]);
            Assert.Equal(2, mems[1].arr_parameters.Single(p => p != null && p.name == "noisereduction").param_value);
        }

        [Fact]
        public void default_restores_one_program_of_one_ear_from_the_file_and_writes_it()
        {
            HA3000 right = MyConfig.m_ear[1];
            right.detect_ha(1);
            // The right ear's programs 2 and 0 and the left ear's program 2 are changed first, so
            // the restore can be seen to reach program 2 of the right ear only.
            right.save_prameter_ha(2, "widebandgain", 30);
            right.save_prameter_ha(0, "widebandgain", 20);
            MyConfig.m_ear[0].save_prameter_ha(2, "widebandgain", 25);
            form_memory f = open_memory();

            HAMemory mem = parse_ids(f)[2];
            // Every default of the file's program 2 goes into the cache, then writeone(2) and
            // burnone(0) run in that order.
            foreach (HAParameter p in mem.arr_parameters.TakeWhile(p => p != null))
                right.save_prameter_ha(2, p.name, p.param_value);
            right.jh_writeone(2);
            right.jh_burnone(0);

            // Widebandgain 12 and noisereduction 1 come from the file, while program 0's 20 and
            // the left ear's 25 are untouched.
            Assert.Equal(12, value(1, 2, "widebandgain"));
            Assert.Equal(1, value(1, 2, "noisereduction"));
            Assert.Equal(20, value(1, 0, "widebandgain"));
            Assert.Equal(25, value(0, 2, "widebandgain"));
            // A fresh detect and a read of all programs show that the aid holds the same values.
            right.detect_ha(1);
            right.jh_readall();
            Assert.Equal(12, value(1, 2, "widebandgain"));
            Assert.Equal(20, value(1, 0, "widebandgain"));
        }

        [Fact]
        public void paste_copies_a_program_to_the_other_ear_and_the_copies_stay_apart()
        {
            MyConfig.m_ear[1].save_prameter_ha(0, "widebandgain", 22);
            MyConfig.m_ear[1].save_prameter_ha(0, "2 kHz", 16);
            // Program 3 is made the current one, so the page's charts show it.
            MyConfig.current_memidx = 3;
            form_memory f = open_memory();

            HA3000 src = MyConfig.m_ear[1], dst = MyConfig.m_ear[0];
            // The parameter entries of right program 0 fill left program 3. The cache is then
            // restored from them, and program 3 is written to the aid.
            Array.Copy(src.arr_mems[0].arr_parameters, dst.arr_mems[3].arr_parameters, src.arr_mems[0].arr_parameters.Length);
            dst.restoreparam_from_cache(3);
            dst.jh_writeone(3);
            f.reload_page();

            src.load_frgraph(0);
            string right0 = string.Join(";", src.arr_frgraphs);
            dst.load_frgraph(3);
            Assert.Equal(right0, string.Join(";", dst.arr_frgraphs));
            // Left program 3 now has widebandgain 22, so point 0 of series 1 is 22 + 65 + 15 =
            // 102.
            Assert.Equal(22 + 65 + 15, field<Chart>(f, "chart0").Series[1].Points[0].YValues[0]);

            // Changing either side afterwards must not show on the other: the right ear keeps 22,
            // and the left keeps 16 at 2 kHz.
            dst.save_prameter_ha(3, "widebandgain", 5);
            Assert.Equal(22, value(1, 0, "widebandgain"));
            src.save_prameter_ha(0, "2 kHz", 12);
            Assert.Equal(16, value(0, 3, "2 kHz"));
        }

        [Fact]
        public void a_note_typed_for_a_program_is_kept_in_that_ears_notes()
        {
            form_memory f = open_memory();
            TableLayoutPanel table = field<TableLayoutPanel>(f, "tbl_ear0");
            // Setting the text of the program 2 box in the left table stores it as ear 0's note
            // for that program, while the right ear's note stays empty.
            table.Controls.Find("combox_0_mem_2", false).Single().Text = "户外";
            Assert.Equal("户外", MyConfig.m_ear[0].arr_mems_note[2]);
            Assert.Equal("", MyConfig.m_ear[1].arr_mems_note[2]);
        }
    }
}
