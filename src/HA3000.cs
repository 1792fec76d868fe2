/*
 * Talks to one ear's hearing device through a programmer object shared by all instances of this
 * class. It reads, writes and burns the device's memories and a 256-byte scratch block, and keeps
 * cached parameters for each memory and for the system memory. detect_ha runs the connect sequence
 * jh_close, jh_open, jh_whichchip and jh_init, and the later steps return early unless m_LastOp
 * holds the state the step before them left. Audiogram values sit in three 13-slot arrays that are
 * filled from JSON or from the scratch block, and are written back to JSON or burned into the
 * scratch block. Fig6 targets computed from the air-conduction values feed autofit_fig6 and the
 * jh_auto_wdrc gain search.
 */
using System;
using System.Linq;
using System.Text;

using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using ARK;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Lanvotia
{
    partial class HA3000 
    {
        /// <summary>
        /// Ear side used by every programmer call. detect_ha sets it from earid: 0 gives left, 1
        /// gives right, and any other value leaves it unchanged.
        /// </summary>
        private ARK.EarConstants Ear;
        /// <summary>
        /// Fig6 target arrays, one value per audiogram slot. calc_target_array_fig6 and
        /// autofit_fig6 fill them.
        /// </summary>
        public double[] high_target;
        public double[] mid_target;
        public double[] low_target;

        /// <summary>
        /// Product object whose parameters and memories the jh_ methods read and write. It is cast
        /// to IProduct2, IProductWithUtilities and other interfaces where a call needs them.
        /// </summary>
        private Core2 m_Core = new Core2();
        private ILibrary g_Lib = null;       
        private IProduct g_Prod = null;


        /// <summary>
        /// One cached parameter set for each audio memory index. save_prameter_ha and jh_readall
        /// fill it from IntParameters.
        /// </summary>
        public HAMemory[] arr_mems = new HAMemory[8];
        /// <summary>
        /// Cache for ExtParameters. Callers select it by passing mem_idx -2 to save_prameter_ha.
        /// </summary>
        public HAMemory sysmem = new HAMemory();

        /// <summary>
        /// 最后一次写入的参数
        /// </summary>
        private IMemory[] m_LastWritten = new IMemory[8];
       

        /// <summary>
        /// 最后一次读出的参数
        /// </summary>
        private IMemory[] m_LastBurned = new IMemory[8];
        /// <summary>
        /// Notes for each memory, split out of a '|' string by parse_memenv_string.
        /// </summary>
        public string[] arr_mems_note= new string[8];

        public string[] arr_frgraphs = new string[4];
        public string[] arr_iographs = new string[7];
        public string[] arr_noisegraphs = new string[4];
        public string[] arr_target = new string[3];
        /// <summary>
        /// 声导纳渠道显示
        /// </summary>
        public int[] arr_ag_freqs_idx = new int[13] { 0,13,24, 38, 48, 62, 72, 86, 96, 110, 120, 134,144 };
        /// <summary>
        /// Filled by init_freq_list with 149 ascending frequencies. The entries of arr_ag_freqs_idx
        /// index into it, for example 24 gives 250 and 144 gives 8000.
        /// </summary>
        public int[] g_FreqList = new int[149];
        public string[] arr_ag_freqs = new string[13] { "125", "187", "250", "375", "500", "750", "1k", "1.5k", "2k", "3k", "4k", "6k",  "8k" };
        /// <summary>
        /// Air-conduction, bone-conduction and UCL values, one slot for each label in arr_ag_freqs.
        /// -99 marks an empty slot, and encode_part_ag_array drops any value at or below -90.
        /// </summary>
        public int[] arr_ag_acs = new int[13] { -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99 };
        public int[] arr_ag_bcs = new int[13] { -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99 };
        public int[] arr_ag_ucls = new int[13] { -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99, -99 };

        /// <summary>
        /// Set to 1 by jh_readscratch when the scratch block held a marked audiogram section,
        /// otherwise 0.
        /// </summary>
        public int scratch_ag = 0;
        /// <summary>
        /// Audiogram struct decoded from the scratch block by jh_readscratch.
        /// </summary>
        private Scratch_ag scratch_aginfo;
        /// <summary>
        /// 辅听模式下，只有一个记忆
        /// </summary>
        public int total_audiomemories = 6;
        /// <summary>
        /// 听力模式数，辅听或双耳
        /// </summary>
        public int total_channels = 8;

        /// <summary>
        /// 串号
        /// </summary>
        public string disp_serial = "";

        /// <summary>
        /// Library and product ids start from the application settings and can be replaced through
        /// change_libid.
        /// </summary>
        public int lib_id = Properties.Settings.Default.def_libid;
        public int product_id = Properties.Settings.Default.def_prodid;
        private int hybrid_id = 0;

        /// <summary>
        /// Static, so both ears share one programmer. jh_close on either ear closes it and marks
        /// both ears as not connected.
        /// </summary>
        public static IProgrammer2 g_Prog = null;

        /// <summary>
        /// Connection state gate. Read, write, burn, tone and switch methods return at once unless
        /// it is OP_INIT.
        /// </summary>
        public OP_STATE m_LastOp;
        /// <summary>
        /// Control memory loaded by jh_readone. jh_burnone uses it as the baseline when it builds
        /// the control memory to burn.
        /// </summary>
        private ARK.Memory m_Control = null;

        public string disp_prod_name;
        public string disp_mems;
        public string disp_hybridname;
        public string disp_lastop;
        /// <summary>
        /// Index of the control memory. It is -1 until jh_whichchip finds one.
        /// </summary>
        private short m_ControlMemory;
        /// <summary>
        /// Window handle passed to the programmer's Open call in jh_open.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public extern static IntPtr GetForegroundWindow();
      
        /// <summary>
        /// Resets all three audiogram arrays to the -99 empty marker, so a later parse only fills
        /// the slots it finds.
        /// </summary>
        public void init_ag_arr()
        {
            for (int i = 0; i < 13; i++)
            {
                arr_ag_acs[i] = -99;
                arr_ag_bcs[i] = -99;
                arr_ag_ucls[i] = -99;
            }
        }

        /// <summary>
        /// Splits on '|' and fills the 8 note slots in order. For example, "a||c" gives "a", "",
        /// "c", and the remaining slots become "". Pieces after the eighth are ignored.
        /// </summary>
        public void parse_memenv_string(string str)
        {
            string[] arr = str.Split('|');
            int arrlen = arr.Length;
           
            for (int i = 0; i < 8; i++)
            {
                arr_mems_note[i] = "";
                if (i < arrlen)
                    arr_mems_note[i] = arr[i];
            }
           
           
        }

        /// <summary>
        /// Expects a JSON array whose first three elements are arrays of [freq, value] rows for AC,
        /// BC and UCL. Any further elements, such as the two empty arrays that encode_json_ag adds,
        /// are ignored. The arrays are reset first, so frequencies that are absent stay -99.
        /// </summary>
        public void parse_json_ag(string str)
        {

            init_ag_arr();
            JArray parsed = JArray.Parse(str);
            int arrlen = parsed.Count;
           
            var ja = parsed[0];
            var jb = parsed[1];
            var jc = parsed[2];
            foreach (var obj in ja)
            {
                // The row's half-step frequency becomes the slot index. For example, ["2","35"]
                // sets arr_ag_acs[4] to 35, and index 4 is the "500" label.
                int[] freq_val = decode_part_ag_array(obj);
                int freq_idx = freq_val[0];
                int val_a = freq_val[1];
                arr_ag_acs[freq_idx] = val_a;


            }

            foreach (var obj in jb)
            {

                int[] freq_val = decode_part_ag_array(obj);
                int freq_idx = freq_val[0];
                int val_b = freq_val[1];
                arr_ag_bcs[freq_idx] = val_b;
            }
            foreach (var obj in jc)
            {

                int[] freq_val = decode_part_ag_array(obj);
                int freq_idx = freq_val[0];
                int val_uc = freq_val[1];
                arr_ag_ucls[freq_idx] = val_uc;
            }
           
           


        }
        /// <summary>
        /// Turns one [freq, value] token into {slot index, value}. The frequency is multiplied by 2
        /// and rounded, so 1.5 becomes slot 3. The value is rounded to an integer. Both use
        /// Math.Round's default midpoint-to-even rule. An index outside 0 to 12 makes the caller's
        /// array store throw.
        /// </summary>
        public int[] decode_part_ag_array(JToken arr_j)
        {
            string strFreq = arr_j[0].ToString();
            string strVal = arr_j[1].ToString();
            decimal dFreq = Convert.ToDecimal(strFreq);
            decimal dVal = Convert.ToDecimal(strVal);
            int lFreq = (int)(Math.Round(dFreq * 2, 0));
            int lval = (int)Math.Round(dVal, 0);
            int[] arr = new int[2];
            arr[0] = lFreq;
            arr[1] = lval;
            return arr;
        }
        /// <summary>
        /// Inverse of decode_part_ag_array. Slot i is written as the string i*0.5, so slot 5
        /// becomes "2.5". Slots holding -90 or less are skipped, so an all-empty array gives [].
        /// </summary>
        public JArray encode_part_ag_array(int[] arr)
        {

            JArray arr_encoded = new JArray();
            
            for (int i = 0; i < 13; i++)
            {
                if (arr[i] <= -90) continue;
                string strFreq = Math.Round(i * 0.5, 1).ToString();
                string strVal = arr[i].ToString();
                JArray parsed_freq_row = new JArray();
                parsed_freq_row.Add(strFreq);
                parsed_freq_row.Add(strVal);
                
                arr_encoded.Add(parsed_freq_row);
            } 
                

            return arr_encoded;
        }
        /// <summary>
        /// Builds the five-element array that parse_json_ag reads. The AC, BC and UCL arrays come
        /// first, followed by two empty arrays.
        /// </summary>
        public string encode_json_ag()
        {

            JArray json_final = new JArray();
           
            JArray parsed_a = encode_part_ag_array(arr_ag_acs);
            json_final.Add(parsed_a);

            JArray parsed_b = encode_part_ag_array(arr_ag_bcs);
            json_final.Add(parsed_b);

            JArray parsed_c = encode_part_ag_array(arr_ag_ucls);
            json_final.Add(parsed_c);

            JArray d_byte = new JArray();
            json_final.Add(d_byte);
            JArray e_hex = new JArray();
            json_final.Add(e_hex);


            string strjson = JsonConvert.SerializeObject(json_final);

            return strjson;

           

        }

        /// <summary>
        /// Only stores the ids.
        /// </summary>
        public void change_libid(int libid, int prodid)
        {
            lib_id = libid;
            product_id = prodid;
        }

        /// <summary>
        /// Runs the full connect sequence for one ear and then refreshes the parameter caches and
        /// the top window. It returns 1 whatever the connection result.
        /// </summary>
        public int detect_ha(int earid)
        {
            if (earid == 0)
                Ear = ARK.EarConstants.fLeft;
            if (earid == 1) Ear = ARK.EarConstants.fRight;
            // Forces the state to OP_CLOSE so that jh_open, which only acts from that state, opens
            // the programmer again.
            m_LastOp = OP_STATE.OP_CLOSE;
            m_ControlMemory = -1;
            jh_close();
            g_Prog = MyConfig.g_Prog;
            jh_open();
            jh_whichchip();
            jh_init();
            // The scratch block, which holds the serial and the stored audiogram, is read only
            // after a successful init.
            if (m_LastOp == OP_STATE.OP_INIT)
            {
                disp_lastop = "已连接";
                jh_readscratch();
               
            }
            else
            {
                disp_lastop = "未连接";
            }

            // Caches are refreshed even when the device did not connect, so the UI reflects the
            // product's current parameter objects.
            ARK.Parameters parms = g_Prod.IntParameters;
            cache_params(arr_mems[0].arr_parameters, parms);
            ARK.Parameters parms1 = g_Prod.ExtParameters;
            cache_params(sysmem.arr_parameters, parms1);
            MainWindow.pTopWindow.refresh_top_earinfo(earid);
            
            return 1;
        }

        /// <summary>
        /// Fixed table of 149 frequencies from 125 to 9000, in steps that widen as the frequency
        /// rises.
        /// </summary>
        public void init_freq_list()
        {
            g_FreqList[0] = 125;
            g_FreqList[1] = 130;
            g_FreqList[2] = 133;
            g_FreqList[3] = 137;
            g_FreqList[4] = 140;
            g_FreqList[5] = 145;
            g_FreqList[6] = 150;
            g_FreqList[7] = 155;
            g_FreqList[8] = 160;
            g_FreqList[9] = 165;
            g_FreqList[10] = 170;
            g_FreqList[11] = 175;
            g_FreqList[12] = 180;
            g_FreqList[13] = 185;
            g_FreqList[14] = 190;
            g_FreqList[15] = 195;
            g_FreqList[16] = 200;
            g_FreqList[17] = 206;
            g_FreqList[18] = 212;
            g_FreqList[19] = 218;
            g_FreqList[20] = 224;
            g_FreqList[21] = 230;
            g_FreqList[22] = 237;
            g_FreqList[23] = 244;
            g_FreqList[24] = 250;
            g_FreqList[25] = 257;
            g_FreqList[26] = 265;
            g_FreqList[27] = 272;
            g_FreqList[28] = 280;
            g_FreqList[29] = 290;
            g_FreqList[30] = 300;
            g_FreqList[31] = 307;
            g_FreqList[32] = 315;
            g_FreqList[33] = 325;
            g_FreqList[34] = 335;
            g_FreqList[35] = 345;
            g_FreqList[36] = 355;
            g_FreqList[37] = 365;
            g_FreqList[38] = 375;
            g_FreqList[39] = 387;
            g_FreqList[40] = 400;
            g_FreqList[41] = 412;
            g_FreqList[42] = 425;
            g_FreqList[43] = 437;
            g_FreqList[44] = 450;
            g_FreqList[45] = 462;
            g_FreqList[46] = 475;
            g_FreqList[47] = 487;
            g_FreqList[48] = 500;
            g_FreqList[49] = 515;
            g_FreqList[50] = 530;
            g_FreqList[51] = 545;
            g_FreqList[52] = 560;
            g_FreqList[53] = 580;
            g_FreqList[54] = 600;
            g_FreqList[55] = 615;
            g_FreqList[56] = 630;
            g_FreqList[57] = 650;
            g_FreqList[58] = 670;
            g_FreqList[59] = 690;
            g_FreqList[60] = 710;
            g_FreqList[61] = 730;
            g_FreqList[62] = 750;
            g_FreqList[63] = 775;
            g_FreqList[64] = 800;
            g_FreqList[65] = 825;
            g_FreqList[66] = 850;
            g_FreqList[67] = 875;
            g_FreqList[68] = 900;
            g_FreqList[69] = 925;
            g_FreqList[70] = 950;
            g_FreqList[71] = 975;
            g_FreqList[72] = 1000;
            g_FreqList[73] = 1030;
            g_FreqList[74] = 1060;
            g_FreqList[75] = 1090;
            g_FreqList[76] = 1120;
            g_FreqList[77] = 1150;
            g_FreqList[78] = 1180;
            g_FreqList[79] = 1210;
            g_FreqList[80] = 1250;
            g_FreqList[81] = 1300;
            g_FreqList[82] = 1330;
            g_FreqList[83] = 1370;
            g_FreqList[84] = 1400;
            g_FreqList[85] = 1450;
            g_FreqList[86] = 1500;
            g_FreqList[87] = 1550;
            g_FreqList[88] = 1600;
            g_FreqList[89] = 1650;
            g_FreqList[90] = 1700;
            g_FreqList[91] = 1750;
            g_FreqList[92] = 1800;
            g_FreqList[93] = 1850;
            g_FreqList[94] = 1900;
            g_FreqList[95] = 1950;
            g_FreqList[96] = 2000;
            g_FreqList[97] = 2060;
            g_FreqList[98] = 2120;
            g_FreqList[99] = 2180;
            g_FreqList[100] = 2240;
            g_FreqList[101] = 2300;
            g_FreqList[102] = 2370;
            g_FreqList[103] = 2440;
            g_FreqList[104] = 2500;
            g_FreqList[105] = 2570;
            g_FreqList[106] = 2650;
            g_FreqList[107] = 2720;
            g_FreqList[108] = 2800;
            g_FreqList[109] = 2900;
            g_FreqList[110] = 3000;
            g_FreqList[111] = 3070;
            g_FreqList[112] = 3150;
            g_FreqList[113] = 3250;
            g_FreqList[114] = 3350;
            g_FreqList[115] = 3450;
            g_FreqList[116] = 3550;
            g_FreqList[117] = 3650;
            g_FreqList[118] = 3750;
            g_FreqList[119] = 3870;
            g_FreqList[120] = 4000;
            g_FreqList[121] = 4120;
            g_FreqList[122] = 4250;
            g_FreqList[123] = 4370;
            g_FreqList[124] = 4500;
            g_FreqList[125] = 4620;
            g_FreqList[126] = 4750;
            g_FreqList[127] = 4870;
            g_FreqList[128] = 5000;
            g_FreqList[129] = 5150;
            g_FreqList[130] = 5300;
            g_FreqList[131] = 5450;
            g_FreqList[132] = 5600;
            g_FreqList[133] = 5800;
            g_FreqList[134] = 6000;
            g_FreqList[135] = 6150;
            g_FreqList[136] = 6300;
            g_FreqList[137] = 6500;
            g_FreqList[138] = 6700;
            g_FreqList[139] = 6900;
            g_FreqList[140] = 7100;
            g_FreqList[141] = 7300;
            g_FreqList[142] = 7500;
            g_FreqList[143] = 7750;
            g_FreqList[144] = 8000;
            g_FreqList[145] = 8250;
            g_FreqList[146] = 8500;
            g_FreqList[147] = 8750;
            g_FreqList[148] = 9000;



        }
        /// <summary>
        /// 关闭和编程器的连接
        /// </summary>
        public void jh_close()
        {
            // Closing is skipped when no programmer is set, but the ear states are reset either
            // way.
            if (g_Prog != null)
            {
                g_Prog.Close();
                g_Prog = null;
            }
            MyConfig.m_ear[0].m_LastOp = OP_STATE.OP_CLOSE;
            MyConfig.m_ear[1].m_LastOp = OP_STATE.OP_CLOSE;
            MyConfig.m_ear[0].disp_lastop = MyConfig.m_ear[1].disp_lastop = "未连接";
        }

        /// <summary>
        /// 打开编程器
        /// </summary>
        public void jh_open()
        {

            // Opens only when the recorded state is OP_CLOSE; any other state leaves the
            // programmer as it is.
            if (m_LastOp != OP_STATE.OP_CLOSE)
                return;
            // The programmer's Open receives the foreground window handle converted to an int.
            IntPtr wndptr = GetForegroundWindow();
            try
            {
                g_Prog.Open(wndptr.ToInt32());

                // Both ears move to OP_OPEN, because they share the one programmer.
                MyConfig.m_ear[0].m_LastOp = OP_STATE.OP_OPEN;
                MyConfig.m_ear[1].m_LastOp = OP_STATE.OP_OPEN;

            }
            catch (Exception e)
            {
               Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2,  e.Message);
                MyConfig.m_ear[0].m_LastOp = OP_STATE.OP_CLOSE;
                MyConfig.m_ear[1].m_LastOp = OP_STATE.OP_CLOSE;
            }

        }
        /// <summary>
        /// Requires OP_OPEN. It takes the memory count from the product's controller info and
        /// treats the last slot as the control memory, so the audio memory count is one less. For
        /// example, a count of 7 gives total_audiomemories 6 and m_ControlMemory 6.
        /// </summary>
        public void jh_whichchip()
        {

            if (m_LastOp != OP_STATE.OP_OPEN)
                return;
            short num_mems = 0;
            ARK.MemoryConstants mconstant;
            IMemory amem = null;
            
            try
            {

                
                // Queries the chip on the selected ear. Any exception from here on drops the state
                // back to OP_CLOSE.
                ARK.ControllerInfo ctrlinfo = g_Prog.WhichChip(Ear, "");
                string strChipName = ctrlinfo.Name;

                ARK.ControllerInfo prodctrlinfo = g_Prod.ControllerInfo;
                num_mems = prodctrlinfo.MemoryCount;
                string strProdCtrlName = prodctrlinfo.Name;
                m_LastOp = OP_STATE.OP_WHICHCHIP;


                total_audiomemories = num_mems-1;
                disp_mems = Convert.ToString(total_audiomemories);

                ARK.IProduct2 pProduct = (ARK.IProduct2)g_Prod;
                int idx_resis = -1;
                m_ControlMemory = -1;

                for (short i = 0; i < num_mems; i++)
                {
                    // Only the last slot is requested as fControl; every earlier slot is requested
                    // as a resistor memory.
                    if (i == num_mems - 1) mconstant = ARK.MemoryConstants.fControl;
                    else mconstant = ARK.MemoryConstants.fResistor;
                    amem = pProduct.GetFull(mconstant);

                    if(amem.Type == MemoryConstants.fResistor && idx_resis<0)
                    {
                        idx_resis = i;
                    }
                    else if (amem.Type == MemoryConstants.fControl)
                    {
                        // Records the slot whose memory reports the control type, which sets the
                        // index later used for control reads and burns.
                        m_ControlMemory = i;
                    }

                }

                m_LastOp = OP_STATE.OP_WHICHCHIP;
                
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2, e.Message);
                m_LastOp = OP_STATE.OP_CLOSE;
            }

           
        }
        /// <summary>
        /// 读取一个memory,
        /// </summary>
        public void jh_readone (int mem_idx)
        {
            // Loads audio memory mem_idx into the product and then the control memory. Both are
            // read into full-memory templates and pushed back with SetControllerMemoryEx. Nothing
            // here catches programmer exceptions.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            ARK.IProduct2 pProduct = (ARK.IProduct2)g_Prod;
            total_channels = pProduct.NumChannels;
            ARK.Memory amem = pProduct.GetFull(MemoryConstants.fResistor);
            g_Prog.ReadEx(Ear, (short)mem_idx, ref amem);                                             
            pProduct.SetControllerMemoryEx(amem);

            //第2个呮读memory
            m_Control = pProduct.GetFull(ARK.MemoryConstants.fControl);            
            ARK.Memory ctrl_mem = m_Control;
            g_Prog.ReadEx(Ear, m_ControlMemory, ref ctrl_mem);
            pProduct.SetControllerMemoryEx(m_Control);

        }

        /// <summary>
        /// 读取A4头模的暂存器，主要为了读取其中的声导纳设置
        /// </summary>
        public void jh_readscratch()
        {
            // Reads the 256-byte scratch block at address -1. Bytes 0 to 31 are the serial, and
            // byte 32 is left as a gap. Bytes 33 and 34 hold the same 's','t' marker that
            // jh_burnscratch writes. The audiogram struct starts at byte 35 and runs up to the
            // next 's','t' pair.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            ARK.IProductWithUtilities pProduct1 = (ARK.IProductWithUtilities)g_Prod;
            ARK.IProduct2 pProduct2 = (ARK.IProduct2)g_Prod;
            int len = 256;
            int checksum = -1;
            byte[] arr_bin = new byte[256];
            // One byte longer than the 32 serial bytes, so the serial buffer always ends with a
            // zero byte.
            byte[] arr_disp_bin = new byte[33];
            byte[] arr_serial = new byte[33];
            pProduct1.InitScratch(len);
            ARK.Memory amem = pProduct2.GetFull(ARK.MemoryConstants.fScratch);
            g_Prog.ReadEx(Ear, -1, ref amem);
            pProduct1.MemoryToScratchArray(amem, len, out arr_bin[0], out checksum);

            //开头32字节为串号，
            for (int i = 0; i < 32; i++)
            {
                arr_disp_bin[i] = arr_bin[i];

            }
            string strserial = Encoding.Default.GetString(arr_disp_bin);
            disp_serial = strserial;
            scratch_ag = 0;
            int endpos = -1;
         
            // The closing marker is searched for only when the opening one is present. The search
            // starts at 35 and stops before 255, so that i + 1 stays inside the buffer.
            if (arr_bin[33] == 115 && arr_bin[34] == 116)
            {
                for (int i = 35; i < 255; i++)
                {
                    if (arr_bin[i] == 115 && arr_bin[i + 1] == 116)
                    {
                        endpos = i;
                        break;
                    }

                }
            }
            // The payload is the bytes between the markers. For example, a closing marker found at
            // 74 gives 39 bytes, taken from 35 through 73.
            if (endpos > 0)
            {
                scratch_ag = 1;
                Byte[] all_ag_bytes = new Byte[endpos - 35];
                for (int i = 35; i < endpos; i++)
                {
                    
                    all_ag_bytes[i - 35] = arr_bin[i];

                }

                scratch_aginfo = Convertstruct.ByteToStructure<Scratch_ag>(all_ag_bytes);
            }




        }

        /// <summary>
        /// Rebuilds the scratch layout that jh_readscratch parses. The serial is truncated or
        /// zero-padded to 32 bytes, and byte 32 stays zero. The three audiogram arrays are packed
        /// into a struct, and each value is cast to byte.
        /// </summary>
        public void jh_burnscratch()
        {
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            Trace.Assert(g_Prog != null);
            int len = 256;
            byte[] bin = new byte[256];
            byte[] arr_serial = System.Text.Encoding.Default.GetBytes(disp_serial);
            int serial_len = arr_serial.Length;
            for (int i = 0; i < 32; i++)
            {
                if (i < serial_len)
                    bin[i] = arr_serial[i];
                else bin[i] = 0;

            }
            Scratch_ag tmp_ag = new Scratch_ag();
            tmp_ag.arr_ac = new byte[13];
            tmp_ag.arr_bc = new byte[13];
            tmp_ag.arr_uc = new byte[13];
            for (int i = 0; i < 13; i++)
            {
                tmp_ag.arr_ac[i]= (byte)arr_ag_acs[i];
                tmp_ag.arr_bc[i] = (byte)arr_ag_bcs[i];
                tmp_ag.arr_uc[i] = (byte)arr_ag_ucls[i];
            }
            byte[] tmp_struct_byte = Convertstruct.StructureToByte(tmp_ag);
            int tmp_struct_byte_len = tmp_struct_byte.Length;
            // The marked section is written only if the closing marker's last byte, at index
            // length + 36, fits below 256. Otherwise the block is burned with the serial alone.
            if (tmp_struct_byte_len + 36 < 256)
            {
                bin[33] = (byte)'s';
                bin[34] = (byte)'t';
                for (int i = 0; i < tmp_struct_byte_len; i++)
                {
                    bin[35 + i] = tmp_struct_byte[i];
                }
                bin[tmp_struct_byte_len + 35] = (byte)'s';
                bin[tmp_struct_byte_len + 36] = (byte)'t';
               
            }

            ARK.IProductWithUtilities pProduct1 = (ARK.IProductWithUtilities)g_Prod;
            ARK.IProduct2 pProduct2 = (ARK.IProduct2)g_Prod;
            pProduct1.InitScratch(len);
            ARK.Memory amem = pProduct1.ScratchArrayToMemory(len, ref bin[0]);
            try
            {
                // Address -1 is the same scratch address that jh_readscratch reads from.
                g_Prog.Burn(Ear, -1, amem, true);

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2, e.Message);
            }

        }
        /// <summary>
        /// Changes one parameter of memory mem_idx, or of the system set when mem_idx is -2. It
        /// returns -1 when the name is unknown, the value is outside Min..Max, or the new value
        /// fails check_frgraph. It returns 0 when the value is unchanged and 1 when it was applied.
        /// For example, with Min 0 and Max 20, a value of 21 returns -1 and leaves the parameter as
        /// it was.
        /// </summary>
        public int save_prameter_ha(int mem_idx,string name,int value)
        {
            ARK.Parameter aparam = get_parameter_ha(mem_idx, name);
           



            if (aparam == null)
            {
                MainWindow.pTopWindow.update_statusbar(2, "没有这个参数:" + name);
                return -1;
            }
            int oldvalue = aparam.Value;


            if (aparam.Max < value || aparam.Min > value)
            {
                MainWindow.pTopWindow.update_statusbar(2,  "参数超出范围:" + name + " " + value.ToString());
                return -1;
            }
            if (oldvalue == value)
            {
                MainWindow.pTopWindow.update_statusbar(2,  "");
                return 0;
            }

            MainWindow.pTopWindow.update_statusbar(2, "修改参数:" + name);

            aparam.Value = value;
            // The value is set before validation so that check_frgraph judges the new setting. A
            // negative result restores oldvalue.
            int isvalid = check_frgraph(mem_idx);
            if (isvalid < 0)
            {
             
                MainWindow.pTopWindow.update_statusbar(2,  "修改参数不正确，恢复参数:" + name +  "==>" +oldvalue.ToString());
                 aparam.Value = oldvalue;
                return -1;
            }


            {
                // Re-caches the whole parameter set that the changed value belongs to.
                ARK.Parameters parms1 = g_Prod.ExtParameters;
                ARK.Parameters parms = g_Prod.IntParameters;
                if (mem_idx == -2)
                    cache_params(sysmem.arr_parameters, parms1);
                else cache_params(arr_mems[mem_idx].arr_parameters, parms);
            }

            return 1;
        }

        /// <summary>
        /// 写入一个memory
        /// </summary>
        public void jh_writeone(int mem_idx)
        {
            // take_in_hand runs first, for the memory being written. The previous write snapshot
            // for this index is copied before it is passed by ref to GetControllerMemoryEx.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            take_in_hand(mem_idx);
            Trace.Assert(g_Prog != null);
            ARK.Memory last_mem = null;
            if (m_LastWritten[mem_idx] != null)
            {
                ARK.IMemory2 lm0 = (ARK.IMemory2)m_LastWritten[mem_idx];
                Trace.Assert(lm0 != null);
                last_mem = lm0.Copy(copyTimings: true);
            }
            ARK.IProduct2 pProduct = (ARK.IProduct2)g_Prod;

            try
            {
                // The register memory is built relative to last_mem, null on the first write, and
                // a copy of it is written to slot mem_idx.
                IMemory ar_memory_tosave = pProduct.GetControllerMemoryEx(ARK.LocationConstants.fRegisters, ARK.MemoryConstants.fResistor, ref last_mem);
                ARK.IMemory2 ar_memory_tosave2 = (ARK.IMemory2)ar_memory_tosave;
                g_Prog.Write(Ear, (short)mem_idx, ar_memory_tosave2.Copy(copyTimings: true));

                // After the first write the ROM-location snapshot is stored. Later writes store
                // last_mem as GetControllerMemoryEx left it.
                if (m_LastWritten[mem_idx] == null)
                {
                    ARK.Memory last_mem3 = null;
                    m_LastWritten[mem_idx] = pProduct.GetControllerMemoryEx(ARK.LocationConstants.fROM, ARK.MemoryConstants.fResistor, ref last_mem3);

                
                }
                else
                {
                    m_LastWritten[mem_idx] = last_mem;
                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2,  e.Message);
            }


        }
        /// <summary>
        /// 烧入一个memory
        /// </summary>
        public void jh_burnone(int mem_idx)
        {
            // Burns the control memory first and then audio memory mem_idx. A failure in the
            // control step returns before the audio memory is burned.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            take_in_hand(mem_idx);
            Trace.Assert(g_Prog != null);
            ARK.Memory last_mem0 = null;

            // Keeps the reference m_Control had before it is passed by ref below. That reference
            // becomes the baseline for the resistor memory taken from ROM.
            last_mem0 = m_Control;

            ARK.IProduct2 pProduct = (ARK.IProduct2)g_Prod;
            try
            {
                IMemory ctrl_mem = pProduct.GetControllerMemoryEx(LocationConstants.fROMandRegisters, MemoryConstants.fControl, ref m_Control);
                ARK.IMemory2 ctrl_mem2 = (ARK.IMemory2)ctrl_mem;
                // The control memory is burned only when the built memory carries at least one
                // request.
                long len_diff = ctrl_mem2.Requests.Count;
                if (len_diff > 0)
                {
                    g_Prog.Burn(Ear, m_ControlMemory, ctrl_mem2.Copy(copyTimings: true), true);

                }

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2, e.Message);
               
               
                return;
            }


              try
            {
                IMemory pam = pProduct.GetControllerMemoryEx(ARK.LocationConstants.fROM, ARK.MemoryConstants.fResistor, ref last_mem0);
                ARK.IMemory2 pam2 = (ARK.IMemory2)pam;
                g_Prog.Burn(Ear, (short)mem_idx, pam2.Copy(copyTimings: true),  true);

            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2,  e.Message);
            }


        }

        /// <summary>
        /// 烧录所有记忆体
        /// </summary>
        public void jh_burnall()
        {
            // Burns memories 0 to total_audiomemories - 1. Each jh_burnone call checks the
            // connection state itself.
            int mcount = total_audiomemories;
            for(int i = 0;i<mcount;i++)
            {
                jh_burnone(i);
            }
        }
        /// <summary>
        /// 读取所有记忆体
        /// </summary>
        public void jh_readall()
        {


            // Each memory is read in turn and cached into arr_mems[i]. Caching happens even if
            // jh_readone returned early. The system set is cached last, and the current memory's
            // parameters are then restored from cache.
            int mcount = total_audiomemories;
            for (int i = 0; i < mcount; i++)
            {
                jh_readone(i);


                ARK.Parameters parms = g_Prod.IntParameters;
                cache_params(arr_mems[i].arr_parameters, parms);
            }
            ARK.Parameters parms1 = g_Prod.ExtParameters;
            cache_params(sysmem.arr_parameters, parms1);
            restoreparam_from_cache(MyConfig.current_memidx);

           
        }

        //set acitve memory to mem_idx
        public void jh_switchactive(int mem_idx)
        {
            // Makes mem_idx the active memory on the device. Errors only reach the status bar.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;
            MainWindow.pTopWindow.update_statusbar(2,  "");
            try
            {
                g_Prog.SwitchToMemory(Ear, (short)mem_idx);
            }
            catch (Exception e)
            {
 Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2,  e.Message);
            }
        }

        /// <summary>
        ///耳机播放声音
        /// </summary>

        public void jh_playtone(double freq, double amplitude, int seconds)
        {
            // Fades audio out, runs the tone generator at the given amplitude and frequency for
            // the given seconds, then turns it off and fades back in. Thread.Sleep blocks the
            // calling thread for that time. If a call throws, the steps after it do not run.
            if (m_LastOp != OP_STATE.OP_INIT)
                return;

            IVentureProduct7 venture_product = (IVentureProduct7)g_Prod;
            IRhythmProduct rhythmProduct = (IRhythmProduct)g_Prod;
            IProductWithUtilities pProductUtil=(IProductWithUtilities)g_Prod;
            try
            {
                venture_product.FadeOutAudio(g_Prog, Ear, true);
                rhythmProduct.SetupToneGenerator(amplitude, freq);
                pProductUtil.EnableToneGenerator(g_Prog, Ear, true);
                System.Threading.Thread.Sleep(seconds * 1000);
                        pProductUtil.EnableToneGenerator(g_Prog, Ear, false);
                venture_product.FadeOutAudio(g_Prog, Ear, false);
                
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2,  e.Message);
            }

        }

        /// <summary>
        /// Returns the table itself, not a copy, so callers share g_FreqList.
        /// </summary>
        public int[] get_freq_list()
        {


            return g_FreqList;
        }





        /// <summary>
        /// Computes Fig6 targets from the air-conduction values. It formats each target array as 13
        /// "N2" values joined with '|', for example "12.50|15.00|…", and stores them as
        /// arr_target[0] low, [1] mid and [2] high. It always returns 0.
        /// </summary>
        public int calc_target_array_fig6()
        {
            Fig6 fig6 = new Fig6();
            fig6.calc_target_array(arr_ag_acs);
            high_target = fig6.high_target;
            mid_target = fig6.mid_target;
            low_target = fig6.low_target;
            string str_low = "";
            string str_mid = "";
            string str_high = "";
            for (int i = 0; i < 13; i++)
            {
                double target = low_target[i];
                string strVal = target.ToString("N2");
                if (str_low == "")
                    str_low = strVal;
                else str_low = str_low + "|" + strVal;
            }

            for (int i = 0; i < 13; i++)
            {
                double target = mid_target[i];
                string strVal = target.ToString("N2");
                if (str_mid == "")
                    str_mid = strVal;
                else str_mid = str_mid + "|" + strVal;
            }

            for (int i = 0; i < 13; i++)
            {
                double target = high_target[i];
                string strVal = target.ToString("N2");
                if (str_high == "")
                    str_high = strVal;
                else str_high = str_high + "|" + strVal;
            }
            arr_target[0] = str_low;
            arr_target[1] = str_mid;
            arr_target[2] = str_high;


            return 0;
        }
        /// <summary>
        /// Fits using only the mid targets. The wideband gain is set first against the 2 kHz
        /// target, then each band in turn.
        /// </summary>
        public void autofit_fig6()
        {
            Fig6 fig6 = new Fig6();
            fig6.calc_target_array(arr_ag_acs);
            high_target = fig6.high_target;
            mid_target = fig6.mid_target;
            low_target = fig6.low_target;

            int brange = 65;

            double[] midtarget = fig6.mid_target;


            jh_auto_widebandgain("widebandgain", 2000, midtarget[8], brange);

            // Band-to-target mapping uses arr_ag_freqs slots. In-between bands reuse the target of
            // the slot below them. For example, 2.5 kHz uses slot 8 (2k), 3.5 kHz uses slot 9
            // (3k), 4.5 to 5.5 kHz use slot 10 (4k), and 6.5 to 7.5 kHz use slot 11 (6k).
            jh_autofit("125 Hz", 125, midtarget[0],  brange);
            jh_autofit("250 Hz", 250, midtarget[2],  brange);
            jh_autofit("500 Hz", 500, midtarget[4],  brange);
            
            jh_autofit("1 kHz", 1000, midtarget[6],  brange);
            jh_autofit("1.5 kHz", 1500, midtarget[7],  brange);
            jh_autofit("2 kHz", 2000, midtarget[8],  brange);
            jh_autofit("2.5 kHz", 2500, midtarget[8],  brange);
            jh_autofit("3 kHz", 3000, midtarget[9],  brange);
            jh_autofit("3.5 kHz", 3500, midtarget[9],  brange);

            jh_autofit("4 kHz", 4000, midtarget[10],  brange);
            jh_autofit("4.5 kHz", 4500, midtarget[10],  brange);
            jh_autofit("5 kHz", 5000, midtarget[10],  brange);
            jh_autofit("5.5kHz", 5500, midtarget[10],  brange);
            jh_autofit("6 kHz", 6000, midtarget[11],  brange);
            jh_autofit("6.5 kHz", 6500, midtarget[11],  brange);
            jh_autofit("7 kHz", 7000, midtarget[11],  brange);
            jh_autofit("7.5 kHz", 7500, midtarget[11],  brange);
        }
        /// <summary>
        /// HA系列的wdrc调节：遍历高频增益和低频增益的组合，
        /// 跳过压缩比达到4及以上或频响无效的组合，
        /// 取与目标曲线偏差最小的一组参数
        /// </summary>
        private void jh_auto_wdrc(double freq,int ch_num,int target_idx)
        {
            double current_llgain = 0;
            double current_hlgain = 0;
            double current_lth = 0;
            double current_uth = 0;
            
            int llgain_max = 0;
            int llgain_min = 0;
            int hlgain_max = 0;
            int hlgain_min = 0;
            // Channel parameters are looked up by name with the channel number appended, for
            // example "hlgain3". The search gives up if any of the four is missing.
            string strhlgain = "hlgain" + ch_num.ToString();
            string strllgain = "llgain" + ch_num.ToString();
            string struth = "uth" + ch_num.ToString();
            string strlth = "lth" + ch_num.ToString();

            ARK.Parameter pParam_hlgain = get_parameter_ha(MyConfig.current_memidx, strhlgain);
            ARK.Parameter pParam_llgain = get_parameter_ha(MyConfig.current_memidx, strllgain);
            ARK.Parameter pParam_uth = get_parameter_ha(MyConfig.current_memidx, struth);
            ARK.Parameter pParam_lth = get_parameter_ha(MyConfig.current_memidx, strlth);
            if (pParam_hlgain == null || pParam_llgain == null || pParam_uth == null||pParam_lth==null)
                return;
            current_hlgain = Convert.ToDouble( MyConfig.get_paramlabel(pParam_hlgain));
            current_llgain = Convert.ToDouble(MyConfig.get_paramlabel(pParam_llgain));
            current_uth=Convert.ToDouble(MyConfig.get_paramlabel(pParam_uth));
            current_lth =Convert.ToDouble( MyConfig.get_paramlabel(pParam_lth));

            hlgain_min = pParam_hlgain.Min;
            hlgain_max = pParam_hlgain.Max;
            llgain_min = pParam_llgain.Min;
            llgain_max = pParam_llgain.Max; 
            double min_loss = 10000000;
            int hlgain_optimized_val = pParam_hlgain.Value;
            int llgain_optimized_val = pParam_llgain.Value;

            // Compression ratio for a candidate is delta / (delta + hlgain - llgain), using label
            // values. For example, uth 70 and lth 40 give a delta of 30. With hlgain 10 and llgain
            // 25 the ratio is 30/15 = 2, which is kept; llgain 35 gives 30/5 = 6, which is
            // skipped.
            double lth_uth_delta = current_uth - current_lth;
            // hlgain indices rise from Min while llgain indices fall from Max. The inner loop
            // stops once the llgain index drops below the hlgain index, so only pairs with j >= i
            // are tried.
            for (int i = hlgain_min; i <= hlgain_max; i++)
            {
                // Each candidate is set on the live parameter so that the label, check_frgraph and
                // calc_freq_loss all see it.
                pParam_hlgain.Value = i;
                current_hlgain = Convert.ToDouble( MyConfig.get_paramlabel(pParam_hlgain));
                for (int j = llgain_max; j >= llgain_min; j--)
                {
                    if (j < i) break;
                    pParam_llgain.Value = j;
                    current_llgain = Convert.ToDouble( MyConfig.get_paramlabel(pParam_llgain));
                    if (current_llgain < current_hlgain) continue;
                    // Rejects pairs where the ratio's denominator is near zero or negative, which
                    // also guards the division below.
                    if (lth_uth_delta + current_hlgain - current_llgain < 0.001) continue;
                    double comp_ratio = lth_uth_delta / (lth_uth_delta + current_hlgain - current_llgain);
                    if (comp_ratio >= 4) continue;
                    int ret_framesvalid = check_frgraph(MyConfig.current_memidx);
                    if (ret_framesvalid < 0)
                        continue;
                    double loss = calc_freq_loss(freq, target_idx);
                    // Every combination that passes the checks is compared with the best so far.
                    if (loss < min_loss)
                    {
                        min_loss = loss;
                        hlgain_optimized_val = i;
                        llgain_optimized_val = j;
                    }
                }
               
            }

          
            // Writes back the best pair found. If no combination passed the checks, both
            // parameters get back the values they had before the search.
            pParam_hlgain.Value = hlgain_optimized_val;
            pParam_llgain.Value = llgain_optimized_val;


           
        }
    }


}
