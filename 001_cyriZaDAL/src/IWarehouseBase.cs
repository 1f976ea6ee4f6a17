/*
 * Declares a generic data-access contract over one entity type, whose members take entities or raw
 * SQL strings and return row counts, objects, single entities or lists.
 */
using System.Collections.Generic;


namespace cyriZa.DAL
{
    /// <summary>
    /// TEntity must be a reference type with a public parameterless constructor, so implementations
    /// can write new TEntity().
    /// </summary>
    public interface IWarehouseBase<TEntity>
          where TEntity : class, new()
    {

        int GetInsert(TEntity entity);
        void GetInsertList(List<TEntity> entitys);
        int GetUpdate(TEntity entity,bool Status);
        int GetDelete(TEntity entity,string Luid);
        object GetScalar(string sql);
        List<TEntity> FindList(string strSql);
        TEntity GetEntity(string strSql);
        int UpdateSql(string sql);
        void SetExecuteSqlTransaction(List<string> sqls);
        string GetMysqlExecuteProc(string SQLString, string[] Pars);
        int SetFileImage(string sql, byte[] image);
    }
}
