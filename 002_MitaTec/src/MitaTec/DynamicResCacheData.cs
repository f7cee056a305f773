/*
 * Describes one dynamic resource cache row: a skill id and the asset names kept for it. The row
 * can be read from a DBC text row or from a packed binary record, and written back to a binary
 * table. Both read paths finish with HandleConfigValue, which turns the raw asset string into the
 * normalised m_AssetNames list. That list stays null until one of them runs.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using StorySystem;

namespace MitaTec
{
    public sealed class DynamicResCacheData : IData2
    {
        public int m_SkillId;                           
        public string m_AssetNamesStr;   
        /// <summary>
        /// Both ';' and ',' act as separators, so either can divide names within the same string.
        /// </summary>
        public static string[] s_ConfigSplit = new string[] { ";",","}; 
        public List<string> m_AssetNames;
        public bool CollectDataFromDBC(DBC_Row node)
        {
            m_SkillId = DBCUtil.ExtractNumeric<int>(node, "SkillId", -1);
            m_AssetNamesStr = DBCUtil.ExtractString(node, "AssetNames", "");
            HandleConfigValue();
            return true;
        }

        public bool CollectDataFromBinary(BinaryTable table, int index)
        {
            DynamicResCacheData_cfg cfg = GetConfig(table, index);
            m_SkillId = DBCUtil.ExtractInt(table, cfg.i_SkillId_offset, -1);
            m_AssetNamesStr = DBCUtil.ExtractString(table, cfg.i_AssetNamesStr_offset, "");
            HandleConfigValue();
            return true;
        }

        public void AddToBinary(BinaryTable table)
        {
            byte[] tableBytes = GetBytes(new DynamicResCacheData_cfg
            {
                i_SkillId_offset = DBCUtil.SetValue(table, m_SkillId, -1),
                i_AssetNamesStr_offset = DBCUtil.SetValue(table, m_AssetNamesStr, ""),
            });
            // The record's position in Records is the index that CollectDataFromBinary later reads
            // it back from.
            table.Records.Add(tableBytes);
        }

        public int GetId()
        {
            return m_SkillId;
        }
        #region private

        /// <summary>
        /// Pins the record bytes and reinterprets their start as the offsets struct, so the record
        /// must hold at least sizeof(DynamicResCacheData_cfg) bytes, as GetBytes produces.
        /// </summary>
        private unsafe DynamicResCacheData_cfg GetConfig(BinaryTable table, int index)
        {
            byte[] vl = table.Records[index];
            fixed (void* vp = vl)
            {
                return *((DynamicResCacheData_cfg*)vp);
            }
        }

        private unsafe static byte[] GetBytes(DynamicResCacheData_cfg cfg)
        {
            byte[] bytes = new byte[sizeof(DynamicResCacheData_cfg)];
            fixed (void* pBytes = bytes)
            {
                DynamicResCacheData_cfg* pValue = (DynamicResCacheData_cfg*)pBytes;
                *pValue = cfg;
            }
            return bytes;
        }
        private void HandleConfigValue()
        {
            m_AssetNames = new List<string>();
            // Example: " Sword;Shield,,FX " becomes "sword;shield,,fx" and splits to sword, shield
            // and fx, with the empty gap dropped. Only the ends of the whole string are trimmed,
            // so a name after "; " keeps its leading space.
            string tmpStr = m_AssetNamesStr.Trim().ToLower();
            if (!string.IsNullOrEmpty(tmpStr))
            {
                string[] assetNames = tmpStr.Split(s_ConfigSplit, StringSplitOptions.RemoveEmptyEntries);
                if (assetNames != null && assetNames.Length > 0)
                {
                    m_AssetNames.AddRange(assetNames);
                }
            }
        }
        #endregion
        #region private struct

        [StructLayout(LayoutKind.Sequential)]
        struct DynamicResCacheData_cfg
        {
            internal int i_SkillId_offset;
            internal int i_AssetNamesStr_offset;
        } 

        #endregion
    }


}
