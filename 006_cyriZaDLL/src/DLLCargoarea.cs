/*
 * Reads, saves and deletes cargo areas in lt_Cargoarea, choosing insert or update by whether the
 * entity already has a Luid.
 */
using cyriZa.Common;
using cyriZa.DAL;
using cyriZa.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace cyriZa.DLL
{
    public class DLLCargoarea
    {
        private readonly WarehouseBase<MCargoarea> warehouseBase = new WarehouseBase<MCargoarea>("lt_Cargoarea");

        public List<MCargoarea> GetInfo(bool blg)
        {
            string sql = "select * from lt_Cargoarea";
            // blg true keeps only areas with LEnabled set; false returns all of them.
            if (blg)
                sql = "select * from lt_Cargoarea where LEnabled = true";
           List<MCargoarea> mCargoareas = warehouseBase.FindList(sql);

            return mCargoareas;
        }

        public bool GetSave(MCargoarea mCargoarea)
        {
            bool bls = false;
            try
            {
                int val = 0;
                // Luid 0 marks a new area to insert; any other value updates the existing row.
                if (mCargoarea.Luid != 0)
                {
                    val =  warehouseBase.GetUpdate(mCargoarea,false);
                }
                else
                {
                    val = warehouseBase.GetInsert(mCargoarea);
                }
                if (val > 0)
                    bls = true;
            }
            catch (Exception ex)
            {
               // Errors go to the daily log file under 货区管理 and the method returns false, so
               // callers see only success or failure.
               AppCommon.SetLog(ex.Message, "货区管理");
            }
            return bls;
        }

        public int GetDelte(int Luids)
        {
            string sql = $"delete from lt_Cargoarea where Luid = {Luids}";
            // Returns the affected row count, 0 if no area has that Luid.
            int val = warehouseBase.GetDelete(sql);
            return val;
        }
    }
}
