/*
 * Moves the blank positions for the Trb and Kor tabs between Prp, which holds them in tenths of a
 * mm, and their NumericUpDown and ComboBox editors, which show mm. The load methods fill the
 * editors, turn their backgrounds white and disable the matching save button. SavePAR_BlankTrb
 * converts the Trb values back, and LoadDefPAR_BlankTrb fills the same editors from fixed numbers.
 */
using System;
using System.Windows.Forms;

namespace TALTEVIO
{
    public partial class Form1 : Form
    {
        private void LoadPAR_BlankTrb()
        {
            // Dividing by 10 turns stored tenths into mm, so 120 shows as 12.0.
            NUD_BLT_LeftPoz.Value = (decimal)Prp.BLT_LeftPoz / 10;
            SetPozMm(NUD_BLT_TopPoz, CmBx_BLT_TopPoz, Prp.BLT_TopPoz);
            NUD_BLT_HorPozPrBK.Value = (decimal)Prp.BLT_HorPozPrBK / 10;
            SetPozMm(NUD_BLT_VertPozPrBK, CmBx_BLT_VertPozPrBK, Prp.BLT_VertPozPrBK);
            // The backgrounds go white and saving is disabled only after every value has been
            // loaded.
            foreach (Control c in new Control[] { NUD_BLT_LeftPoz, NUD_BLT_TopPoz, CmBx_BLT_TopPoz,
                                                  NUD_BLT_HorPozPrBK, NUD_BLT_VertPozPrBK, CmBx_BLT_VertPozPrBK })
                c.BackColor = System.Drawing.Color.White;
            B_SaveTrb.Enabled = false;
        }
        private void SavePAR_BlankTrb()
        {
            Prp.BLT_LeftPoz = (short)(NUD_BLT_LeftPoz.Value * 10);
            // Any index other than 0 stores the size negated, so 17.0 mm with index 1 saves -170.
            // The cast to short drops any fraction of a tenth.
            if (CmBx_BLT_TopPoz.SelectedIndex != 0)
                Prp.BLT_TopPoz = (short)(-NUD_BLT_TopPoz.Value * 10);
            else
                Prp.BLT_TopPoz = (short)(+NUD_BLT_TopPoz.Value * 10);
            Prp.BLT_HorPozPrBK = (short)(NUD_BLT_HorPozPrBK.Value * 10);
            if (CmBx_BLT_VertPozPrBK.SelectedIndex != 0)
                Prp.BLT_VertPozPrBK = (short)(-NUD_BLT_VertPozPrBK.Value * 10);
            else
                Prp.BLT_VertPozPrBK = (short)(+NUD_BLT_VertPozPrBK.Value * 10);
        }
        private void LoadDefPAR_BlankTrb()
        {
            // Sets only the values: 12.0 and 11.5 mm, plus 17.0 and 82.0 mm with index 0. Colours
            // and the save button are left as they are.
            NUD_BLT_LeftPoz.Value = (decimal)120 / 10;
            SetPozMm(NUD_BLT_TopPoz, CmBx_BLT_TopPoz, 170);
            NUD_BLT_HorPozPrBK.Value = (decimal)115 / 10;
            SetPozMm(NUD_BLT_VertPozPrBK, CmBx_BLT_VertPozPrBK, 820);
        }
        private void LoadPAR_BlankKor()
        {
            NUD_BLK_LeftPoz.Value = (decimal)Prp.BLK_LeftPoz / 10;
            SetPozMm(NUD_BLK_TopPoz, CmBx_BLK_TopPoz, Prp.BLK_TopPoz);
            NUD_BLK_HorPozPrBK.Value = (decimal)Prp.BLK_HorPozPrBK / 10;
            SetPozMm(NUD_BLK_VertPozPrBK, CmBx_BLK_VertPozPrBK, Prp.BLK_VertPozPrBK);
            foreach (Control c in new Control[] { NUD_BLK_LeftPoz, NUD_BLK_TopPoz, CmBx_BLK_TopPoz,
                                                  NUD_BLK_HorPozPrBK, NUD_BLK_VertPozPrBK, CmBx_BLK_VertPozPrBK })
                c.BackColor = System.Drawing.Color.White;
            B_SaveKor.Enabled = false;
        }
        /// <summary>
        /// A position in tenths of a mm, shown as its size in mm with the sign in the combo:
        /// index 0 for the top edge (plus), 1 for the bottom edge (minus).
        /// </summary>
        private void SetPozMm(NumericUpDown nud, ComboBox cmb, short v)
        {
            // -170 gives -17.0 mm, which selects index 1 and shows 17.0. Zero selects index 0.
            decimal mm = (decimal)v / 10;
            cmb.SelectedIndex = mm < 0 ? 1 : 0;
            nud.Value = Math.Abs(mm);
        }
    }
}
