/*
 * Maps a grammar reduction to the builder that will translate it, keyed by the text of the rule's
 * left-hand nonterminal. A single shared factory is exposed; each call creates a fresh builder and
 * initialises it with the token before returning it. Nonterminals without a case fall back to a
 * plain TemplateBuilder.
 */
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
    class BuilderFactory
    {
        /// <summary>
        /// Created when the class is first used, so GetBuilderFactory never returns null.
        /// </summary>
        private static BuilderFactory factory = new BuilderFactory();

        private BuilderFactory()
        {
        }

        public static BuilderFactory GetBuilderFactory()
        {
            return factory;
        }

        public IBuilder GetBuilder(NonterminalToken token)
        {
            // Matching uses the exact text of the left-hand side; a nonterminal whose text matches
            // no label gets the default builder.
            string key = token.Rule.Lhs.ToString();

            /*
             * Unterprogramme
             */
            IBuilder builder = null;
            switch (key)
            {
                case "<SubDecl>":
                case "<FunctionDecl>":
                    builder = new MethodDeclBuilder();
                    break;
                case "<ArgList>":
                case "<Arg>":
                    builder = new MethodDeclArgBuilder();
                    break;
                case "<AssignStmt>":
                    builder = new AssignmentBuilder();
                    break;
                case "<ForStmt>":
                case "<StepOpt>":
                    builder = new ForBuilder();
                    break;
                case "<LoopStmt>":
                    builder = new DoWhileBuilder();
                    break;
                case "<SelectStmt>":
                case "<CaseStmtList>":
                    builder = new SwitchBuilder();
                    break;
                case "<SubCallStmt>":
                case "<CallStmt>":
                    builder = new MethodCallBuilder();
                    break;
                case "<IfStmt>":
                case "<ElseStmtList>":
                case "<ElseOpt>":
                case "<EndIfOpt>":
                    builder = new IfBuilder();
                    break;
                case "<CommaExprList>":
                case "<Nothing>":
                case "<ExitStmt>":
                case "<BoolLiteral>":
                case "<ConstExpr>":
                case "<VarDecl>":
                case "<VarName>":
                    builder = new MiscBuilder();
                    break;
                case "<Expr>":
                case "<LeftExpr>":
                case "<NotExpr>":
                case "<CompareExpr>":
                case "<AndExpr>":
                case "<OrExpr>":
                case "<ConcatExpr>":
                case "<AddExpr>":
                case "<IntDivExpr>":
                case "<MultExpr>":
                    builder = new ExpressionBuilder();
                    break;
                case "<BlockStmtList>":
                    builder = new BlockBuilder();
                    break;
                case "<InlineStmt>":
                case "<BlockStmt>":
                    builder = new StatementBuilder();
                    break;
                case "<NL>":
                case "<NLOpt>":
                    builder = new NewLineBuilder();
                    break;
                default:
                    builder = new TemplateBuilder();
                    break;
            }
            // Every builder is initialised here, so callers get one ready to use. Several
            // nonterminals share one builder type, which then tells the rules apart itself, as
            // MethodDeclArgBuilder does by the full rule text.
            builder.Init(token);

            return builder;
        }
    }
}
