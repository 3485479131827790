/*
 * Runs a MIFARE 1K tag through the RFID reader for the form's commands. It finds a single tag,
 * reads or writes one 16-byte block, and reads, writes, verifies or resumes a multi-sector zone
 * that is exchanged with files. Results pass through shared state: RF_Status and AnswerKadr hold
 * the outcome and reply of the last reader frame, with payload from index 4. The answer buffer AwB
 * and AnswerTxt hold the reply to the caller; AwB[0] of 0 means success, and every failure here is
 * 15 followed by two code bytes. The high-level commands call RF_Find first, then select a key,
 * authenticate through AuthSect and move data through BlockBuf, SectorBuf and ZonaBuf. A zone uses
 * 48 bytes per sector and ends at the first byte 3.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace TALTEVIO
{
	/// <summary>
	/// Класс формы
	/// </summary>
	public partial class Form1 : Form
	{
		/// <summary>
		/// Par[0] is multiplied by 100 to give the search budget, so "1" gives 100 and 10 tries in
		/// MD_FindCardA, and an empty string is treated as "0". After the tag is found it is woken
		/// again by its UID, and only SAK exactly 0x08 passes. On success the answer is status 0
		/// followed by the UID bytes.
		/// </summary>
		private void RF_Find()
		{
			label_UID.Text = "";
			OpenSP_RfMode();
			if(AwB[0] != 0) return;
			if(Par[0] == "") Par[0] = "0";
			MD_FindCardA(int.Parse(Par[0]) * 100);
			if(AwB[0] != 0) return;
			FrmAlert.DPC_I("UID-" + BufToHEX(UID, 0, U_Len) + " ATQ-" + BufToHEX(ATQ, 0, 2) + " SAK-" + SAK.ToString("X2"));
			CLSCRF_Activate_Wakeup_A();
			if(RF_Status != 0)
			{
				SetAwB(15);
				AddAwB(176);
				AddAwB(0);
				AnswerTxt = "ERROR - Ошибка при поиске метки";
				return;
			}
			FrmAlert.DPC_I("ATQ (" + ATQ[0].ToString("X2") + ATQ[1].ToString("X2") + ")  SAK (" + SAK.ToString("X2") + ")");
			// The XOR is nonzero for any SAK other than 0x08, including SAK values that have extra
			// bits set.
			if((SAK ^ 0x08) != 0)
			{
				SetAwB(15);
				AddAwB(176);
				AddAwB(2);
				AnswerTxt = "ERROR - Метка не MIFARE 1K";
				FrmAlert.DPC_E("Метка не MIFARE 1K");
				return;
			}
			if(!ReaderInitFlg) VtRf_InitReader();

			label_UID.Text = "UID-" + BufToHEX(UID, 0, U_Len) + " ATQ-" + BufToHEX(ATQ, 0, 2) + " SAK-" + SAK.ToString("X2");
			AnswerTxt = "Найдена метка MIFARE 1K UID - " + BufToHEX(UID, 0, U_Len);
			SetAwB(0);
			AddAwBB(UID, 0, U_Len);

			// Clearing AuthSect makes the next block or sector access authenticate again instead
			// of relying on an earlier tag session.
			AuthSect = -1;
		}
		private void Rf_ReadBlock()
		{
			// RF_Find reads Par[0] as its search budget, so the caller's sector number is kept
			// aside, "1" is passed during the search, and Par[0] is restored before it is parsed.
			string sParm0 = Par[0];
			Par[0] = "1";
			RF_Find();
			if(AwB[0] != 0) return;
			Par[0] = sParm0;
			// The input file is removed before the read, so a failed read does not leave data from
			// an earlier block behind.
			DeleteFile(INP_FileName);
			VtRf_SelectKey(2);
			byte S = Byte.Parse(Par[0]);
			byte B = Byte.Parse(Par[1]);
			// Sectors have 4 blocks, so sector 2 with block 1 gives absolute block 9.
			AbsBlock = S * 4 + B;
			AuthSect = -1;         //сбрасываем, чтобы инициировала процедура проверки аутентификации процедура VtRf_AbsBlock_AuthE2
			VtRf_ReadBlock();
			if(AwB[0] != 0)
			{
				FrmAlert.DPC_E("Ошибка чтения блока");
				AwB_Save();
				PR_Clear();
				AwB_Load();
				return;
			}
			// The block's 16 data bytes follow the 4 header bytes of the reply.
			System.Buffer.BlockCopy(AnswerKadr, 4, BlockBuf, 0, 16);
			SaveBlockBuf(INP_FileName);
			SetAwB(0);
			AddAwBB(BlockBuf, 0, 16);
			AnswerTxt = "Блок считан OK";
		}
		private void Rf_WriteBlock()
		{
			string sParm0 = Par[0];
			Par[0] = "1";
			RF_Find();
			if(AwB[0] != 0) return;
			Par[0] = sParm0;
			// The file is checked before it is loaded so that a missing file gives its own code,
			// A2/5, instead of the size or exception code from LoadBlockBuf.
			if(!File.Exists(OUT_FileName))
			{
				SetAwB(15);
				AddAwB(0xA2);
				AddAwB(5);
				AnswerTxt = "ERROR - Файл " + OUT_FileName + " отсутствует";
				FrmAlert.DPC_E("Файл " + OUT_FileName + " отсутствует");
				return;
			}
			LoadBlockBuf(OUT_FileName);
			if(AwB[0] != 0) return;
			VtRf_SelectKey(2);
			byte S = Byte.Parse(Par[0]);
			byte B = Byte.Parse(Par[1]);
			AbsBlock = S * 4 + B;
			AuthSect = -1;         //сбрасываем, чтобы инициировала процедура проверки аутентификации процедура VtRf_AbsBlock_AuthE2
			VtRf_AbsBlock_AuthE2();
			// An authentication failure returns here with whatever answer the authentication step
			// left.
			if(RF_Status != 0) return;
			MifareStandard_Write();
			if(RF_Status != 0)
			{
				SetAwB(15); AddAwB(0xB1); AddAwB(3);
				AnswerTxt = "ERROR - Ошибка записи блока - " + RF_Status.ToString("X2");
				return;
			}
			AnswerTxt = "Блок записат OK";
		}
		/// <summary>
		/// Writes a block, reads it back with the same key and sector/block numbers, and compares
		/// the two. Any exception in these steps, such as a Par value that Byte.Parse rejects,
		/// becomes the same B2/7 compare error.
		/// </summary>
		private void Rf_WriteBlock_V()
		{
			try {
				FrmAlert.DPC_I("1 Записать блок");
				Rf_WriteBlock();
				if(AwB[0] != 0) return;
				FrmAlert.DPC_I("2 Сохранить записанное буфер");
				byte[] SavedBlockBuf = new byte[16];
				System.Buffer.BlockCopy(BlockBuf, 0, SavedBlockBuf, 0, 16);
				FrmAlert.DPC_I("3 Прочитать блок");
				VtRf_SelectKey(2);
				byte S = Byte.Parse(Par[0]);
				byte B = Byte.Parse(Par[1]);
				AbsBlock = S * 4 + B;
				AuthSect = -1;         //сбрасываем, чтобы инициировала процедура проверки аутентификации процедура VtRf_AbsBlock_AuthE2
				VtRf_ReadBlock();
				if(AwB[0] != 0)
				{
					FrmAlert.DPC_E("Ошибка чтения блока");
					AwB_Save();
					PR_Clear();
					AwB_Load();
					return;
				}
				FrmAlert.DPC_I("4 Сравнить");
				System.Buffer.BlockCopy(AnswerKadr, 4, BlockBuf, 0, 16);
				if((SavedBlockBuf.SequenceEqual(BlockBuf)))
				{
					FrmAlert.DPC_I("COMPARE - OK");
					AnswerTxt = "Запись и проверка блока OK";
					SetAwB(0);
				}
				else
				{
					FrmAlert.DPC_I("COMPARE - ERROR");
					SetAwB(15);
					AddAwB(0xB2); AddAwB(7);
					AnswerTxt = "ERROR - Ошибка сравнения зоны";
				}
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("Compare ZonaBuf Exception " + e.Message);
				SetAwB(15); AddAwB(0xB2); AddAwB(7);
				AnswerTxt = "Compare ZonaBuf Exception";
			}
		}

		//******* Запись Z-Зоны *********************
		private void RF_WriteZ()
		{
			// Par[0] is set for RF_Find and is not restored, since this command reads no sector
			// number from it.
			Par[0] = "1";
			RF_Find();
			if(AwB[0] != 0) return;

			E2RecNb = (byte)Prp.MI_LastSect;
			AbsBlock = Prp.MI_FirstSect * 4;
			AuthSect = -1;          //сбрасываем, чтобы инициировала процедура проверки аутентификации процедура VtRf_AbsBlock_AuthE2

			// The first block of the zone is read as a probe. Only a failed read stops the write,
			// and it is reported as a zone that has already been written (B2/10).
			VtRf_ReadBlock();
			if(AwB[0] != 0)
			{
				//Проверка на повторную запись начальной Зоны, чтобы не испортить
				FrmAlert.DPC_E("Зона уже записана");
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(10);
				AnswerTxt = "Зона уже записана";
				return;
			}

			if(!File.Exists(OUT_FileName))
			{
				SetAwB(15);
				AddAwB(0xA2);
				AddAwB(5);
				AnswerTxt = "ERROR - Файл " + OUT_FileName + " отсутствует";
				FrmAlert.DPC_E("Файл " + OUT_FileName + " отсутствует");
				return;
			}
			LoadZonaBuf(OUT_FileName);
			if(AwB[0] != 0) return;
			// Z_Point is reset so that VtRf_WriteZnew takes the sectors from the start of ZonaBuf.
			WriteBlk_flg = false;
			Z_Point = 0;
			VtRf_WriteZnew(Prp.MI_FirstSect, Prp.MI_LastSect);
			if(AwB[0] == 0) AnswerTxt = "Зона записана OK";
		}

		//****** Проверка записи Z-Зоны *********************  
		private void RF_WriteZ_V()
		{
			try {
				FrmAlert.DPC_I("1 Записать зону");
				RF_WriteZ();
				if(AwB[0] != 0) return;
				FrmAlert.DPC_I("2 Сохранить записанное буфер");
				// Both buffers have Z_Length bytes, the length of the loaded file including the
				// terminator 3 that LoadZonaBuf may append.
				byte[] SavedZonaBuf = new byte[Z_Length];
				byte[] CompareZonaBuf = new byte[Z_Length];

				System.Buffer.BlockCopy(ZonaBuf, 0, SavedZonaBuf, 0, Z_Length);
				FrmAlert.DPC_I("3 Прочитать зону");
				// The read-back uses key 1, while the block commands in this class select key 2.
				VtRf_SelectKey(1);
				VtRf_ReadZnew(Prp.MI_FirstSect, Prp.MI_LastSect);
				if(AwB[0] != 0) return;
				// The data read back is also written to Data.tst in ExDir before the comparison.
				SaveZonaBuf(Path.Combine(ExDir, "Data.tst"));
				FrmAlert.DPC_I("4 Сравнить");
				System.Buffer.BlockCopy(ZonaBuf, 0, CompareZonaBuf, 0, Z_Length);
				if((SavedZonaBuf.SequenceEqual(CompareZonaBuf)))
				{
					FrmAlert.DPC_I("COMPARE - OK");
					AnswerTxt = "Запись и проверка зоны OK";
					SetAwB(0);
				}
				else
				{
					FrmAlert.DPC_I("COMPARE - ERROR");
					SetAwB(15);
					AddAwB(0xB2); AddAwB(7);
					AnswerTxt = "Ошибка сравнения зоны";
				}
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("Compare ZonaBuf Exception " + e.Message);
				SetAwB(15); AddAwB(0xB2); AddAwB(7);
				AnswerTxt = "Compare ZonaBuf Exception";
			}
		}

		/// <summary>
		/// Resumes an interrupted zone write, driven by a state machine in I. States 0–3 load the
		/// file, find the tag and require the UID saved by VtRf_WriteZnew. States 4–7 read sectors
		/// from the first one and compare each with the file; if every sector up to the terminator
		/// matches, the result is 128 (OK), and any mismatch gives 129. The first sector that
		/// cannot be read moves to states 8–10, which write sectors from that one onward. After the
		/// last needed sector is written, the machine returns to state 4 and verifies everything
		/// again. A write failure ends with 130, which prints no message here.
		/// </summary>
		private void RF_ReWriteZ()
		{
			byte I = 0;
			int S = 0;
			int B = 0;
			int SL = 48;
			int Z = -1;
			try {
				while(I < 128) switch(I)
					{
						case 0:
							I++;
							break;
						case 1:
							I++;
							LoadZonaBuf(OUT_FileName);
							if(AwB[0] != 0) return;
							Z_Point = 0;
							break;
						case 2:
							I++;
							Par[0] = "1";
							RF_Find();
							if(AwB[0] != 0) return;
							break;
						case 3:
							I++;
							// Finishing a write makes sense only on the tag whose UID
							// VtRf_WriteZnew saved. A different tag ends as a compare error.
							if(!VTRF_CompareUID()) I = 129;
							break;
						case 4:
							I++;
							S = (byte)Prp.MI_FirstSect;
							E2RecNb = (byte)Prp.MI_FirstSect;
							SL = 48;
							break;
						case 5:
							I++;
							Sector = S;
							VtRf_ReadSector();
							if(RF_Status != 0) I = 8;
							else B = (S - Prp.MI_FirstSect) * 48;
							break;
						case 6:
							I++;
							B = (S - Prp.MI_FirstSect) * 48;
							// The search covers the 47 bytes from B to B+46. For a 100-byte zone
							// whose terminator is at 99, the third sector has B=96, so Z=99 and
							// SL=3, and the terminator itself is not compared.
							Z = Array.IndexOf(ZonaBuf, (byte)3, B, 47);
							if(Z != -1)
							{
								SL = Z - B;
							}
							for(int i = 0; i < SL; i++)
							{
								if(ZonaBuf[B + i] != SectorBuf[i])
								{
									I = 129;
									break;
								}
							}
							break;
						case 7:
							I++;
							// The non-short-circuit | gives the same result as || here, because
							// both sides are plain comparisons.
							if(S == Prp.MI_LastSect | Z != -1) I = 128;
							else
							{
								S++;
								I = 5;
							}
							break;
						case 8:
							I++;
							E2RecNb = (byte)Prp.MI_LastSect;
							SL = 48;
							break;
						case 9:
							I++;
							B = (S - Prp.MI_FirstSect) * 48;
							Z = Array.IndexOf(ZonaBuf, (byte)3, B, 47);
							// Unlike the compare step, the write includes the terminator, so the
							// example above writes 4 bytes to the third sector. The rest of the
							// 64-byte SectorBuf is zero.
							if(Z != -1) SL = Z - B + 1;
							Array.Clear(SectorBuf, 0, 64);
							System.Buffer.BlockCopy(ZonaBuf, B, SectorBuf, 0, SL);
							Sector = S;
							VtRf_WriteSectorPP();
							if(RF_Status != 0)
							{
								I = 130;
							}
							break;
						case 10:
							I = 9;
							if(S == Prp.MI_LastSect | Z != -1) I = 4;
							S++;
							break;
						default:
							I = 129;
							break;
					}
				switch(I)
				{
					case 128:
						FrmAlert.DPC_I("RE_WRITE - OK");
						AnswerTxt = "Дозапись зоны OK";
						SetAwB(0);
						break;
					case 129:
						FrmAlert.DPC_I("RE_WRITE - Ошибка сравнения зоны");
						SetAwB(15);
						AddAwB(0xB2); AddAwB(7);
						AnswerTxt = "Ошибка сравнения зоны";
						break;
				}
			}
			catch(Exception e)
			{
				Frm_Alert.DPC_F("RF_ReWriteZ Exception - " + e.Message);
				SetAwB(15); AddAwB(0xB2); AddAwB(7);
				AnswerTxt = "RF_ReWriteZ Exception";
			}
		}

		// ********* Чтение Z-Зона *********************
		private void RF_ReadZ()
		{
			// Par[0] set to "E" chooses E2RecNb from the first zone sector instead of the last one
			// before the zone is read.
			string sParm0 = Par[0];
			Par[0] = "1";
			RF_Find();
			if(AwB[0] != 0) return;
			DeleteFile(INP_FileName);
			E2RecNb = (byte)Prp.MI_LastSect;
			if(sParm0 == "E") E2RecNb = (byte)Prp.MI_FirstSect;
			VtRf_ReadZnew(Prp.MI_FirstSect, Prp.MI_LastSect);
			if(AwB[0] == 0)
			{
				SaveZonaBuf(INP_FileName);
				AnswerTxt = "OK зона считана";
			}
		}

		//+++++ Чтение Z-Зоны +++++++++++++++++++++++++++++++++++++
		private void VtRf_ReadZnew(int fis, int lis)
		{
			Z_Point = 0;
			AuthSect = -1;
			Sector = fis;
			int Z = -1;
			int SL = 48;

			Sector = fis;
			while(Sector <= lis)
			{
				VtRf_ReadSectorZA();
				// A reader failure stops the loop early, and Z_Point keeps the count of bytes
				// copied so far.
				if(RF_Status != 0) return;
				Z = Array.IndexOf(SectorBuf, (byte)3);
				if(Z < 0)
				{
					System.Buffer.BlockCopy(SectorBuf, 0, ZonaBuf, Z_Point, SL);
					Z_Point = Z_Point + SL;
				}
				else
				{
					SL = Z + 1;
					System.Buffer.BlockCopy(SectorBuf, 0, ZonaBuf, Z_Point, SL);
					Z_Point = Z_Point + SL;
					break;
				}
				Sector++;
			}
		}

		//+++++++++ Запись Z-Зоны+++++++++++++++++++++++++++++++++
		private void VTRF_SaveUID()
		{
			System.Buffer.BlockCopy(UID, 0, UID_old, 0, U_Len);
			Uold_Len = U_Len;
		}
		//++++++++++++
		private bool VTRF_CompareUID()
		{
			// UIDs of different lengths never match, even if their first bytes are equal.
			if(U_Len != Uold_Len) return false;
			for(int i = 0; i < U_Len; i++)
			{
				if(UID[i] != UID_old[i]) return false;
			}
			return true;
		}
		//+++++++++
		private void VtRf_WriteZnew(int fis, int lis)
		{
			Z_Point = 0;
			int Z = Array.IndexOf(ZonaBuf, (byte)3);
			if(Z >= 0)
			{
				Z = Z / 48;
				if(Z + fis < lis) lis = Z + fis;
			}
			// The UID is saved before any sector is written, so an interrupted write can still be
			// resumed by RF_ReWriteZ.
			VTRF_SaveUID();
			Sector = fis;
			while(Sector <= lis)
			{
				System.Buffer.BlockCopy(ZonaBuf, Z_Point, SectorBuf, 0, 48);
				VtRf_WriteSectorPP();
				if(RF_Status != 0) return;
				Z_Point = Z_Point + 48;
				Sector++;
			}
		}


		//------------------------------------------
		private void LoadBlockBuf(string f_name)
		{
			try {
				SetAwB(0);
				byte[] VtsBuf = File.ReadAllBytes(f_name);
				// Files of 1 to 16 bytes are accepted. Shorter data is zero-padded to 16 bytes by
				// the clear that follows.
				if(VtsBuf.Length > 16 | VtsBuf.Length == 0)
				{
					SetAwB(15);
					AddAwB(0xA2); AddAwB(6);
					AnswerTxt = "ERROR - Ошибка размера файла " + f_name;
					return;
				}
				Array.Clear(BlockBuf, 0, 16);
				VtsBuf.CopyTo(BlockBuf, 0);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("LoadBlockBuf Exception " + e.Message);
				SetAwB(15); AddAwB(0xA2); AddAwB(6);
				AnswerTxt = "ERROR - LoadBlockBuf Exception";
			}
		}

		private void SaveBlockBuf(string f_Name)
		{
			try {
				// Failures are only logged. The answer buffer is left as it was, so the caller
				// still reports success.
				File.WriteAllBytes(f_Name, BlockBuf);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("SaveBlockBuf Exception " + e.Message);
			}
		}

		private void LoadZonaBuf(string f_name)
		{
			try {
				SetAwB(0);
				byte[] VtsBuf = File.ReadAllBytes(f_name);

				// The largest file allowed is MapTabLen bytes, the zone size computed by
				// CreateMapTab, so CreateMapTab must run first.
				if(VtsBuf.Length > MapTabLen | VtsBuf.Length == 0)
				{                                               //ошибка размера файла
					SetAwB(15);
					AddAwB(0xA2); AddAwB(6);
					AnswerTxt = "Ошибка размера файла " + f_name;
					return;
				}
				VtsBuf.CopyTo(ZonaBuf, 0);
				Z_Length = VtsBuf.Length;
				// If the last byte is not 3, a terminator is appended. A 100-byte file ending in
				// 0x41 gets ZonaBuf[100]=3 and Z_Length=101.
				if(ZonaBuf[VtsBuf.Length - 1] != 3)
				{
					ZonaBuf[Z_Length] = 3;
					Z_Length++;
				}
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("LoadZonaBuf Exception " + e.Message);
				SetAwB(15);
				AddAwB(0xA2); AddAwB(6);
				AnswerTxt = "ERROR - LoadZonaBuf Exception";
			}
		}

		//+++++++++++ Запись ZP в файл ++++++++++++++
		private void SaveZonaBuf(string f_Name)
		{
			try {
				// Only the Z_Point bytes counted by the last zone read are saved.
				byte[] VtsBuf = new byte[Z_Point];
				Array.ConstrainedCopy(ZonaBuf, 0, VtsBuf, 0, Z_Point);
				File.WriteAllBytes(f_Name, VtsBuf);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("SaveZonaBuf Exception " + e.Message);
			}
		}
		//+++++++++++++ CreateMapTab ++++++++++++++++++++
		private void CreateMapTab()
		{
			// Builds MapTab, a list of byte offsets for the zone with a -1 entry after the last
			// one. MapTabLen is the number of offsets. The sector base is i*BPS*BPB, and the
			// per-sector offsets come from SecTab1 when MI_Key2Data_FL is set, or from SecTab2
			// otherwise.
			short i, j;
			short k = 0;
			short s = 0;
			MapTab[k] = -1;
			if(Prp.MI_Key2Data_FL)
			{
				// With MI_Key2Data_FL the last sector is excluded (i < MI_LastSect). The other
				// branch includes it.
				for(i = Prp.MI_FirstSect; i < Prp.MI_LastSect; i++)
				{
					s = (short)(i * BPS * BPB);
					for(j = 0; j < SecTab1.Length; j++)
					{
						MapTab[k] = (short)(s + SecTab1[j]); k++;
						MapTab[k] = -1;
					}
				}
			}
			else
			{
				for(i = Prp.MI_FirstSect; i < Prp.MI_LastSect + 1; i++)
				{
					s = (short)(i * BPS * BPB);
					for(j = 0; j < SecTab2.Length; j++)
					{
						MapTab[k] = (short)(s + SecTab2[j]); k++;
						MapTab[k] = -1;
					}
				}
			}
			MapTabLen = k;
			FrmAlert.DPC("Зона записи/чтения в секторах [" + Prp.MI_FirstSect.ToString() + " - " + Prp.MI_LastSect.ToString() +
				"]\rРазмер зоны записи/чтения " + MapTabLen.ToString() + " байтов \r\n");
		}
		//=========================================
		private void ReaderSetKeys()
		{
			// SoapHexBinary.Parse turns each hex string from the settings into bytes and throws on
			// text that is not valid hex.
			Un_TransportKey = SoapHexBinary.Parse(Prp.MI_TransportKey).Value;	//Транспортный ключ
			R_TransportAccess = SoapHexBinary.Parse(Prp.MI_TransportAccess).Value;   //Права доступа к блоку с транспортным ключом 
			Un_ProtectKey = SoapHexBinary.Parse(Prp.MI_ProtectKey).Value;         //Ключ защиты зон
			R_ProtectAccess = SoapHexBinary.Parse(Prp.MI_ProtectAccess).Value;     //Права доступа к блоку с ключом защиты зон
			// The block key starts as the transport key.
			Un_BlockKey = Un_TransportKey;
		}
		//============  Установка микропроцессера в режим на локальном уровне
		private void MD_OffOn()
		{
			// Each failing step gives its own code: B2/6 for the state query, B2/8 for switching
			// the chip on and B2/9 for setting the mode. TO_RfCmd is reset on every exit.
			CLSCRF_GetState();
			if(RF_Status != 0)
			{
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(6);
				AnswerTxt = "ERROR - Ошибка считывателя RFID";
				TO_RfCmd = 0;
				return;
			}
			if(Mfrc_OnFl) CLSCRF_Mfrc_Off();
			CLSCRF_Mfrc_On();
			if(RF_Status != 0)
			{
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(8);
				AnswerTxt = "ERROR - Ошибка включения микросхемы считывателя";
				TO_RfCmd = 0;
				return;
			}
			CLSCRF_Mfrc_Set_Rf_Mode(0, 0, 0);
			if(RF_Status != 0)
			{
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(9);
				AnswerTxt = "ERROR - Ошибка установки режим Rf ";
				TO_RfCmd = 0;
				return;
			}
			SetAwB(0);
			AnswerTxt = "Микросхема включена OK";
			TO_RfCmd = 0;
		}
		//*******************************************
		private bool MD_OpenFind()
		{
			// Returns true without sending anything to the reader.
			return (true);
		}

		// local routine
		private void MD_FindCardA(int t_out)
		{
			// check parameters
			if(t_out == 0) t_out = 100;
			// One try per 10 time units. Example: 100 gives 10 tries.
			int tries = t_out / 10;
			// Each try power-cycles the chip and runs an Idle_A search. A t_out below 10, other
			// than 0, gives zero tries and goes straight to "no tag" (B0/0).
			while(tries-- > 0)
			{
				// get state
				CLSCRF_GetState();
				if(RF_Status != 0)
				{
					SetAwB(15);
					AddAwB(0xB2);
					AddAwB(6);
					AnswerTxt = "ERROR - Ошибка считывателя";
					TO_RfCmd = 0;
					return;
				}
				// check mfrc_on
				if(Mfrc_OnFl) CLSCRF_Mfrc_Off();
				// check_field
				CLSCRF_Mfrc_On();
				// switch_field_on
				CLSCRF_Mfrc_Set_Rf_Mode(0, 0, 0);
				// idle_A
				CLSCRF_Activate_Idle_A();
				if(RF_Status == 0)
				{
					// found_class_A
					SetAwB(0);
					// check_second_card
					CLSCRF_Activate_Idle_A();
					if(RF_Status == 0)
					{
						//  sec_card_inaprch
						FrmAlert.DPC_E("В зоне считывания более одной метки RFID");
						SetAwB(15);
						AddAwB(0xB0);
						AddAwB(1);
						AnswerTxt = "ERROR - В зоне считывания более одной метки RFID";
					}
					TO_RfCmd = 0;
					return;
				}
			}
			// cardnot_found
			FrmAlert.DPC_E("В зоне считывания нет метки RFID");
			AnswerTxt = "В зоне считывания нет метки RFID";
			SetAwB(15); AddAwB(0xB0); AddAwB(0);
		}

		// local routine
		private void CLSCRF_GetState()
		{
			// The reply's byte 5 holds two flags (bit 7 and bit 6), and byte 4 packs three fields.
			// For example, 0x26 gives RF_Mode 2, OutBaudRate 2 and InpBaudRate 1.
			byte[] OutBuf = new byte[] { 14 };
			RF_CommandOut(10, ref OutBuf);
			if(RF_Status == 0)
			{
				// Information
				Mfrc_OnFl = !((AnswerKadr[5] & 0x80) == 0);
				RF_OnFl = !((AnswerKadr[5] & 0x40) == 0);
				RF_Mode = (short)((AnswerKadr[4] >> 4) & 7);
				OutBaudRate = (short)((AnswerKadr[4]) & 3);
				InpBaudRate = (short)((AnswerKadr[4] >> 2) & 3);
			}
		}

		private void CLSCRF_Mfrc_On()
		{
			byte[] OutBuf = new byte[] { 16 };
			RF_CommandOut(10, ref OutBuf);

		}

		private void CLSCRF_Mfrc_Off()
		{
			byte[] OutBuf = new byte[] { 4, 0, 1 };
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Get_Mfrc_Version()
		{
			byte[] OutBuf = new byte[] { 100 };
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Get_Mfrc_Serial_Number()
		{
			byte[] OutBuf = new byte[] { 34 };
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Mfrc_Rf_Off_On(Int16 Delay)
		{
			// Delay is sent low byte first, so 300 (0x012C) is sent as 0x2C, 0x01.
			byte[] OutBuf = new byte[3];
			OutBuf[0] = 32;
			OutBuf[1] = (byte)(Delay & 0xFF);
			OutBuf[2] = (byte)((Delay >> 8) & 0xFF);
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Mfrc_Set_Rf_Mode(byte bRfMode, byte bBrSend, byte bBrReceive)
		{
			byte[] OutBuf = new byte[] { 81, 0 };
			switch(bRfMode)
			{
				case 0:
					OutBuf[1] = 0;
					break;
				case 1:
					OutBuf[1] = 0x10;
					break;
				default:
					OutBuf[1] = 0x40;
					break;
			}
			// bBrReceive is masked in place with 0x0C and not shifted, so the caller must pass it
			// already shifted. Mode 1 with send 2 and receive 0x04 gives 0x16.
			OutBuf[1] = (byte)(OutBuf[1] | ((bBrSend & 0x03) | (bBrReceive & 0x0C)));
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Sound(byte nBeepCount)
		{
			byte[] OutBuf = new byte[] { 5, 0 };
			OutBuf[1] = nBeepCount;
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Led(byte bBlinkColor, byte bBlinkCount, byte bPostColor)
		{
			byte[] OutBuf = new byte[] { 7, 0, 0, 0 };
			OutBuf[1] = bBlinkColor;
			OutBuf[2] = bBlinkCount;
			OutBuf[3] = bPostColor;
			RF_CommandOut(10, ref OutBuf);
		}

		private void CLSCRF_Activate_Idle_A()
		{
			try {
				byte[] TxBuf = new byte[] { 67 };         //Активный поиск карт 67 - IDLE_A

				RF_CommandOut(100, ref TxBuf);
				if(RF_Status != 0)
				{
					return;
				}
				// The reply holds ATQ in bytes 4–5, SAK in byte 6, the UID length in byte 7 and
				// the UID from byte 8. UID4 takes the last four UID bytes, UID[3..6] for a 7-byte
				// UID.
				ATQ[0] = AnswerKadr[4];
				ATQ[1] = AnswerKadr[5];
				SAK = AnswerKadr[6];
				U_Len = AnswerKadr[7];
				Array.ConstrainedCopy(AnswerKadr, 8, UID, 0, U_Len);
				Array.ConstrainedCopy(UID, U_Len - 4, UID4, 0, 4);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("Activate_Idle_A Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				// Setting RF_Status after an exception makes callers treat it like a failed frame,
				// so MD_FindCardA goes on to its next try.
				RF_Status = 0x85;
			}
		}
		private void CLSCRF_Halt_A()
		{
			byte[] OutBuf = new byte[] { 29 };

			RF_CommandOut(100, ref OutBuf);
		}

		//------------------------------------------------
		private void CLSCRF_Activate_Wakeup_A()
		{
			try {
				// The frame holds the stored UID with its length, so only the tag found by the
				// earlier Idle_A is expected to answer. Only ATQ and SAK are updated.
				byte[] TxBuf = new byte[U_Len + 2];
				TxBuf[0] = 68; TxBuf[1] = U_Len;
				Array.ConstrainedCopy(UID, 0, TxBuf, 2, U_Len);

				RF_CommandOut(100, ref TxBuf);
				if(RF_Status == 0)
				{
					ATQ[0] = AnswerKadr[4];
					ATQ[1] = AnswerKadr[5];
					SAK = AnswerKadr[6];
				}
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("Activate_Wakeup_A Exception " + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				RF_Status = 0x85;
			}
		}

		//------------------------------------
		private void MifareStandard_HostCodeKey()
		{
			try {
				// Sends the 6-byte UnCodedKey and keeps the 12 bytes returned from offset 4 as
				// CodedKey, which MifareStandard_AuthKey_A then sends.
				byte[] TxBuf = new byte[7];
				TxBuf[0] = 22;
				UnCodedKey.CopyTo(TxBuf, 1);
				RF_CommandOut(100, ref TxBuf);
				if(RF_Status == 0)
				{
					Array.ConstrainedCopy(AnswerKadr, 4, CodedKey, 0, 12);
				}
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_HostCodeKey Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				RF_Status = 0x85;
			}
		}

		//-------------------------------------
		private void MifareStandard_AuthKey_A()
		{
			try {
				// The frame holds the last four UID bytes, the coded key and the sector's first
				// block, Sector*BPS. A success records the sector in AuthSect.
				byte[] TxBuf = new byte[19];
				TxBuf[0] = 24; TxBuf[1] = 0x60;
				UID4.CopyTo(TxBuf, 2);
				CodedKey.CopyTo(TxBuf, 6);
				TxBuf[18] = (byte)(Sector * BPS);
				RF_CommandOut(500, ref TxBuf);
				if(RF_Status == 0) AuthSect = Sector;
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_AuthKey_A Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				RF_Status = 0x85;
			}
		}
		//------------------------------------------------
		private void MifareStandard_Read()
		{
			try {
				// AbsBlock is sent as one byte, and on success the 16 bytes from reply offset 4
				// replace BlockBuf.
				byte[] TxBuf = new byte[] { 25, (byte)AbsBlock };
				RF_CommandOut(100, ref TxBuf);
				if(RF_Status == 0) System.Buffer.BlockCopy(AnswerKadr, 4, BlockBuf, 0, 16);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_Read Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				RF_Status = 0x85;
			}
		}

		//--------------------------
		private void MifareStandard_Write()
		{
			try {
				byte[] TxBuf = new byte[18];
				TxBuf[0] = 26;
				TxBuf[1] = (byte)AbsBlock;
				BlockBuf.CopyTo(TxBuf, 2);
				// The log line splits AbsBlock into sector (AbsBlock/4) and block (AbsBlock%4) and
				// prints the data in code page 1251.
				FrmAlert.DPC("AbsBlock-" + AbsBlock + " Sektor-" + (AbsBlock / 4) + " Block-" + (AbsBlock % 4) + " <" + oEnc1251.GetString(BlockBuf) + ">");
				RF_CommandOut(100, ref TxBuf);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_Read Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB1);
				AddAwB(3);
				AnswerTxt = "ERROR - Ошибка формирования кадра запроса";
				RF_Status = 0x85;
			}
		}

		private void CLSCRF_MifareStandard_WriteKeyToE2(byte keytype, byte e2RecNo,
										 byte[] uncoded_key)
		{
			try {
				// The frame is the command, the key type, the EEPROM record number and the 6-byte
				// key. Failures are reported as B2/4.
				byte[] TxBuf = new byte[9];
				TxBuf[0] = 23;
				TxBuf[1] = keytype;
				TxBuf[2] = e2RecNo;
				uncoded_key.CopyTo(TxBuf, 3);
				RF_CommandOut(100, ref TxBuf);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_Read Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(4);
				AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM";
				RF_Status = 0x85;
			}
		}

		// записать ключ в EEPROM ридера
		private void VtRf_MifareStandard_WriteKeyToE2(byte e2RecNo)
		{
			try {
				// Same frame as CLSCRF_MifareStandard_WriteKeyToE2, but the key type comes from
				// KeyType and the key from UnCodedKey.
				byte[] TxBuf = new byte[9];
				TxBuf[0] = 23;
				TxBuf[1] = KeyType;
				TxBuf[2] = e2RecNo;
				UnCodedKey.CopyTo(TxBuf, 3);
				RF_CommandOut(100, ref TxBuf);
			}
			catch(Exception e)
			{
				FrmAlert.DPC_E("MifareStandard_Read Exception" + e.Message);
				SetAwB(15);
				AddAwB(0xB2);
				AddAwB(4);
				AnswerTxt = "ERROR - Ошибка записи ключа в EEPROM";
				RF_Status = 0x85;
			}
		}
	}	//конец класса Form1

}
