/*
 * Sets up one product for one ear, keeps cached parameter values for eight audio memories plus the
 * system parameters, and loads a memory's cache into the product's live internal parameters only
 * when a different memory is needed. mem_in_hand records which memory is loaded, so edits made
 * through get_parameter_ha stay live until cache_params copies them back. calc_gain models gain
 * from wideband gain, the nearest EQ band and one compression channel. The graph, check and
 * autofit methods all call take_in_hand first and then evaluate calc_gain across 64 frequencies or
 * a parameter's raw range.
 */
using System;
using System.Linq;
using ARK;

namespace Lanvotia
{
    /// <summary>
    /// 助听器的产品、缓存和频响模型
    /// </summary>
    partial class HA3000
    {
        /// <summary>
        /// The 17 EQ bands of autofit_fig6 and their frequencies.
        /// </summary>
        public static readonly string[] band_names = { "125 Hz", "250 Hz", "500 Hz", "1 kHz", "1.5 kHz", "2 kHz", "2.5 kHz", "3 kHz", "3.5 kHz", "4 kHz", "4.5 kHz", "5 kHz", "5.5kHz", "6 kHz", "6.5 kHz", "7 kHz", "7.5 kHz" };
        public static readonly int[] band_freqs = { 125, 250, 500, 1000, 1500, 2000, 2500, 3000, 3500, 4000, 4500, 5000, 5500, 6000, 6500, 7000, 7500 };

        /// <summary>
        /// The product holds one audio memory's values at a time; -1 until one is restored.
        /// </summary>
        private int mem_in_hand = -1;

        public void init_sys(int earid)
        {
            // earid 0 selects the left ear; every other value selects the right.
            Ear = (earid == 0 ? EarConstants.fLeft : EarConstants.fRight);
            g_Lib = m_Core.Libraries[lib_id];
            object prod_idx = product_id;
            g_Prod = g_Lib.Products.get_Item(ref prod_idx);
            disp_prod_name = g_Prod.Name;
            disp_hybridname = g_Prod.ControllerInfo.Name;
            total_audiomemories = g_Prod.ControllerInfo.MemoryCount - 1;
            total_channels = ((IProduct2)g_Prod).NumChannels;
            disp_mems = Convert.ToString(total_audiomemories);
            init_freq_list();
            // Eight caches are always built, whatever total_audiomemories is. Each one snapshots
            // the product's current internal values, so all memories start identical.
            for (int i = 0; i < 8; i++)
            {
                arr_mems[i] = new HAMemory();
                arr_mems[i].mem_idx = i;
                cache_params(arr_mems[i].arr_parameters, g_Prod.IntParameters);
                arr_mems_note[i] = "";
            }
            sysmem = new HAMemory();
            // -2 is the index get_parameter_ha treats as the system parameters.
            sysmem.mem_idx = -2;
            cache_params(sysmem.arr_parameters, g_Prod.ExtParameters);
            // Resetting to -1 makes the next take_in_hand restore from the cache even for memory
            // 0.
            mem_in_hand = -1;
            m_LastOp = OP_STATE.OP_CLOSE;
            disp_lastop = "未连接";
        }

        /// <summary>
        /// memidx -2 is the system (external) parameters; null when the name is unknown.
        /// </summary>
        public Parameter get_parameter_ha(int memidx, string name)
        {
            if (memidx == -2)
                return g_Prod.ExtParameters[name];
            // The returned object is the live product parameter, so writes to it change the
            // product directly, not the cache.
            take_in_hand(memidx);
            return g_Prod.IntParameters[name];
        }

        private void take_in_hand(int memidx)
        {
            // Negative indexes never restore. Asking again for the memory already in hand skips
            // the restore, so uncached live edits survive.
            if (memidx >= 0 && memidx != mem_in_hand)
                restoreparam_from_cache(memidx);
        }

        /// <summary>
        /// Copies each parameter's name and raw Value in enumeration order, starting at slot 0.
        /// Slots past the parameter count keep their old contents.
        /// </summary>
        private void cache_params(HAParameter[] cache, Parameters parms)
        {
            int i = 0;
            foreach (Parameter p in parms)
            {
                HAParameter hp = new HAParameter();
                hp.name = p.Name;
                hp.param_value = p.Value;
                cache[i++] = hp;
            }
        }

        public void restoreparam_from_cache(int memidx)
        {
            foreach (HAParameter hp in arr_mems[memidx].arr_parameters)
            {
                // A null slot marks the end of what cache_params filled.
                if (hp == null)
                    break;
                Parameter p = g_Prod.IntParameters[hp.name];
                // Cached names the product doesn't have are skipped.
                if (p != null)
                    p.Value = hp.param_value;
            }
            mem_in_hand = memidx;
        }

        private void jh_init()
        {
            // Runs only right after OP_WHICHCHIP. Success moves to OP_INIT; an exception moves to
            // OP_CLOSE and shows the message in status-bar slot 2.
            if (m_LastOp != OP_STATE.OP_WHICHCHIP)
                return;
            try
            {
                g_Prog.Init(Ear, out m_Control);
                ((IProduct2)g_Prod).SetControllerMemoryEx(m_Control);
                m_LastOp = OP_STATE.OP_INIT;
            }
            catch (Exception e)
            {
                System.Diagnostics.Trace.WriteLine(e.Message);
                MainWindow.pTopWindow.update_statusbar(2, e.Message);
                m_LastOp = OP_STATE.OP_CLOSE;
            }
        }

        private double param_display(string name)
        {
            Parameter p = g_Prod.IntParameters[name];
            // Value is a raw index into List, so this turns it into the display value. It reads
            // whichever memory is in hand.
            return p.List[p.Value];
        }

        /// <summary>
        /// Gain at freq for input level L (dB SPL): widebandgain + the nearest band's gain + the
        /// channel's gain, llgain at or below lth, hlgain at or above uth, linear between.
        /// </summary>
        private double calc_gain(double freq, double level)
        {
            int band = 0;
            // The strict < keeps the lower band on a tie. For example, 750 Hz is 250 Hz from both
            // 500 and 1000, so it stays on 500.
            for (int i = 1; i < band_freqs.Length; i++)
                if (Math.Abs(band_freqs[i] - freq) < Math.Abs(band_freqs[band] - freq)) band = i;
            int n = total_channels;
            // Splits 125–8000 Hz into n equal log-spaced channels. With n=4 and 1000 Hz:
            // log2(8)=3, and 4·3/6=2, giving channel 2. At 8000 Hz the result is 4, which is
            // capped to 3.
            int c = Math.Min(n - 1, (int)Math.Floor(n * Math.Log(freq / 125, 2) / 6));
            double lth = param_display("lth" + c), uth = param_display("uth" + c);
            double llgain = param_display("llgain" + c), hlgain = param_display("hlgain" + c);
            double ch_gain;
            if (level <= lth) ch_gain = llgain;
            else if (level >= uth) ch_gain = hlgain;
            else ch_gain = llgain + (hlgain - llgain) * (level - lth) / (uth - lth);
            return param_display("widebandgain") + param_display(band_names[band]) + ch_gain;
        }

        private static readonly int[] frgraph_levels = { 50, 65, 80, 90 };

        public void load_frgraph(int memidx)
        {
            take_in_hand(memidx);
            // Produces four curves, each with 64 points from 125 to 8000 Hz in 125 Hz steps. Each
            // point is input level plus gain, so the curves show output level, joined with '|'.
            for (int j = 0; j < 4; j++)
                arr_frgraphs[j] = string.Join("|", Enumerable.Range(1, 64).Select(k => (frgraph_levels[j] + calc_gain(125 * k, frgraph_levels[j])).ToString("F1")));
        }

        public void load_noisegraph(int memidx)
        {
            take_in_hand(memidx);
            double[] depths = { 0, 6, 10, 14 };
            // The raw noisereduction value indexes depths of 0, 6, 10 or 14 dB.
            double depth = depths[g_Prod.IntParameters["noisereduction"].Value];
            double[] scales = { 1, 2.0 / 3, 1.0 / 3 };
            // Produces three flat curves at full, two-thirds and one-third depth. For example,
            // depth 6 gives -6.0, -4.0 and -2.0, each repeated 64 times.
            for (int j = 0; j < 3; j++)
                arr_noisegraphs[j] = string.Join("|", Enumerable.Repeat((-depth * scales[j]).ToString("F1"), 64));
        }

        /// <summary>
        /// -1 when a channel's thresholds or gains give no valid compression, or an output of the
        /// four curves exceeds the output chart's top (150 dB); else 0.
        /// </summary>
        private int check_frgraph(int memidx)
        {
            take_in_hand(memidx);
            for (int c = 0; c < total_channels; c++)
            {
                double lth = param_display("lth" + c), uth = param_display("uth" + c);
                // The output rise between the knees, (uth−lth)+hlgain−llgain, must be positive.
                // For example, lth 40, uth 80, llgain 30, hlgain −15 gives −5, so the check fails.
                if (uth <= lth || (uth - lth) + param_display("hlgain" + c) - param_display("llgain" + c) <= 0)
                    return -1;
            }
            // Uses the same levels and frequencies that load_frgraph draws.
            foreach (int level in frgraph_levels)
                for (int k = 1; k <= 64; k++)
                    if (level + calc_gain(125 * k, level) > 150)
                        return -1;
            return 0;
        }

        private double calc_freq_loss(double freq, int target_idx)
        {
            // Sums the absolute gain errors at 50, 65 and 80 dB against the three target tables at
            // target_idx.
            return Math.Abs(calc_gain(freq, 50) - low_target[target_idx])
                + Math.Abs(calc_gain(freq, 65) - mid_target[target_idx])
                + Math.Abs(calc_gain(freq, 80) - high_target[target_idx]);
        }

        /// <summary>
        /// Tries every raw value of the parameter and keeps the one whose gain at freq for input
        /// level is nearest the target; then caches the memory in hand.
        /// </summary>
        private void jh_autofit(string name, int freq, double target, int level)
        {
            Parameter p = get_parameter_ha(MyConfig.current_memidx, name);
            int best = p.Value;
            double best_diff = double.MaxValue;
            // The first tried value always beats double.MaxValue, and a tie keeps the lower value.
            // The original value survives only when Min exceeds Max.
            for (int v = p.Min; v <= p.Max; v++)
            {
                p.Value = v;
                double diff = Math.Abs(calc_gain(freq, level) - target);
                if (diff < best_diff)
                {
                    best_diff = diff;
                    best = v;
                }
            }
            p.Value = best;
            // Copies the whole internal set into the current memory's cache so a later restore
            // keeps the fit.
            cache_params(arr_mems[MyConfig.current_memidx].arr_parameters, g_Prod.IntParameters);
        }

        private void jh_auto_widebandgain(string name, int freq, double target, int level)
        {
            foreach (string band in band_names)
            {
                Parameter p = get_parameter_ha(MyConfig.current_memidx, band);
                for (int v = p.Min; v <= p.Max; v++)
                    if (p.List[v] == 0) p.Value = v;
            }
            jh_autofit(name, freq, target, level);
        }
    }
}
