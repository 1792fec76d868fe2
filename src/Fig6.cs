/*
 * Computes FIG6-style gain targets for soft, medium and loud input at 13 audiogram slots.
 * calc_target_array first fills in unmeasured thresholds, then overwrites the three public arrays,
 * which keep their last results between calls.
 */
using System;

namespace Lanvotia
{
    /// <summary>
    /// FIG6 插入增益目标：轻声(low)、中声(mid)、大声(high)，每个听力图频点一个
    /// </summary>
    class Fig6
    {
        public double[] high_target = new double[13];
        public double[] mid_target = new double[13];
        public double[] low_target = new double[13];

        public void calc_target_array(int[] ac)
        {
            double[] hl = fill_unmeasured(ac);
            for (int i = 0; i < 13; i++)
            {
                double h = hl[i];
                // Worked values: h=50 gives low 30, mid 18 and high about 2.5; h=80 gives low 50,
                // mid 41 and high about 17.5. Below 20 dB the low and mid targets are 0, and below
                // 40 dB the high one is 0.
                low_target[i] = h < 20 ? 0 : (h <= 60 ? h - 20 : h - 20 - 0.5 * (h - 60));
                mid_target[i] = h < 20 ? 0 : (h <= 60 ? 0.6 * (h - 20) : 0.8 * h - 23);
                high_target[i] = h < 40 ? 0 : 0.1 * Math.Pow(h - 40, 1.4);
            }
        }

        /// <summary>
        /// Slots at -90 or below take the level interpolated between their measured neighbours,
        /// the nearest one at the ends, and 0 when none is measured.
        /// </summary>
        private static double[] fill_unmeasured(int[] ac)
        {
            double[] hl = new double[13];
            for (int i = 0; i < 13; i++)
            {
                if (ac[i] > -90)
                {
                    hl[i] = ac[i];
                    continue;
                }
                int lo = i - 1, hi = i + 1;
                while (lo >= 0 && ac[lo] <= -90) lo--;
                while (hi < 13 && ac[hi] <= -90) hi++;
                // For example, 20 at slot 2 and 50 at slot 5 fill slots 3 and 4 with 30 and 40.
                if (lo >= 0 && hi < 13)
                    hl[i] = ac[lo] + (ac[hi] - ac[lo]) * (i - lo) / (double)(hi - lo);
                else if (lo >= 0)
                    hl[i] = ac[lo];
                else if (hi < 13)
                    hl[i] = ac[hi];
            }
            return hl;
        }
    }
}
