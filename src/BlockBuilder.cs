/*
 * Gives each statement list's transformation its own variable scope by pushing a level on the
 * shared Scope before it and popping it after.
 */
using com.calitha.goldparser;
using Vallerel.Misc.VBS.Properties;

namespace Vallerel.Misc.VBS
{
    class BlockBuilder : TemplateBuilder, IBuilder
    {
        protected override void OnBeforeTransformation()
        {
            Scope.GetScope().Push();
        }

        protected override void OnAfterTransformation()
        {
            Scope.GetScope().Pop();
        }
    }
}
