// Stand-in for MSScriptControl's ScriptControlClass (a Windows COM control): Language, UseSafeSubset,
// AllowUI and Eval only. Eval evaluates the expression with System.Data's expression evaluator
// (DataTable.Compute: arithmetic, comparisons, string literals in single quotes, + for joining,
// IIF, LEN, SUBSTRING, ...); an expression it cannot read throws, as the control's Eval does.
using System;
using System.Data;

namespace MSScriptControl
{
    public class ScriptControlClass
    {
        public string Language { get; set; } = "";
        public bool UseSafeSubset { get; set; }
        public bool AllowUI { get; set; } = true;

        public object Eval(string Expression)
        {
            using (DataTable table = new DataTable())
            {
                return table.Compute(Expression, "");
            }
        }
    }
}
