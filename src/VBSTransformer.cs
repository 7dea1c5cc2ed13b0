/*
 * Drives the whole VBScript-to-C# conversion through a single, lazily created instance.
 * GetCSharpCode normalises the script with PrepareVBS, waits for the grammar task, parses, clears
 * the scope and builds C# text from the root with the builder that BuilderFactory returns. The
 * result then passes through FlushComments, AdjustCSharp and, in trial mode, CreateTrialOutput, in
 * that order. Syntax errors and exceptions are written into the output as comments instead.
 */
using com.calitha.goldparser;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Vallerel.Misc.VBS
{
    class VBSTransformer
    {
        private VBSParser _parser = new VBSParser();
        private Task _task;
        private static VBSTransformer transformer;

        private VBSTransformer() {}

        public static VBSTransformer GetTransformer() {
            if (transformer == null) { 
                transformer = new VBSTransformer();
            }
            return transformer;
        }

        internal void LoadGrammarAsync()
        {
            // The grammar loads on a thread-pool thread, and GetCSharpCode waits on this task
            // before parsing.
            _task = Task.Run(() => _parser.LoadGrammar());
        }

        public string GetCSharpCode(string vbs) {
            StringBuilder sbout = new StringBuilder();
            try
            {
                sbout.AppendLine("// Script Transformer");
                sbout.AppendLine("// Visual Basic Script to c# transformation");
                sbout.AppendLine("// (c) John Sample, since 2018");
                sbout.AppendLine("// http://www.converter.example");
                sbout.AppendLine();
                PrepareVBS(ref vbs);
                // Starts loading on first use if nothing started it earlier. Wait then blocks
                // until the grammar is ready and rethrows any load failure, which the catch below
                // reports.
                if (_task == null)
                {
                    LoadGrammarAsync();
                }
                _task.Wait();
                bool success = _parser.Parse(vbs);
                if (success)
                {
                    NonterminalToken root = _parser.GetRoot();
                    // Clears variables that builders registered during an earlier conversion, so
                    // declarations are decided afresh.
                    Scope.GetScope().Clear();
                    string trans = BuilderFactory.GetBuilderFactory().GetBuilder(root).Build(0);
                    // Comments go in before AdjustCSharp, so their lines get the same indentation
                    // pass and their blank-line markers become empty lines.
                    FlushComments(ref trans);
                    AdjustCSharp(ref trans);
                    
                    if(LicenseController.GetLicenseController().GetLicenseMode() == LicenseMode.Trial) {
                        CreateTrialOutput(ref trans);
                    }

                    sbout.Append(trans);
                }
                else
                {
                    ProcessSyntaxError(sbout);
                }
            }
            catch (Exception e)
            {
                ProcessException(sbout, e);
            }
            return sbout.ToString();
        }

        private void ProcessException(StringBuilder sbout, Exception ex) {
            sbout.AppendLine("// Because of an internal failure the code could not be transformed");
            sbout.AppendLine("// Sorry!");
            sbout.AppendLine();
            sbout.AppendLine("/*");
            sbout.AppendLine(ex.ToString());
            sbout.AppendLine("*/");
        }

        private void ProcessSyntaxError(StringBuilder sbout) {
            sbout.AppendLine("// Because of a syntax error the code could not be transformed");
            sbout.AppendLine();
            sbout.AppendLine("/*");
            sbout.AppendLine(_parser.GetErrorMsg());
            sbout.AppendLine("*/");
        }

        /// <summary>
        /// Flattens the script into one line per statement. Runs of comment and blank lines merge
        /// into one comment line joined by '|', with each blank line becoming the ___BLANK_LINE
        /// marker, and lines ending in "_" are joined to the next. For example, "' a", "" and "x =
        /// 1" become "' a|___BLANK_LINE", "x = 1" and a trailing empty line, each ended by "\n\r".
        /// </summary>
        public void PrepareVBS(ref string vbs) {

            StringBuilder sbout = new StringBuilder();
            // Splitting on '\n' alone leaves a '\r' at the end of Windows lines, which
            // IsNullOrWhiteSpace and Trim below absorb.
            string[] lines = vbs.Split('\n');
            StringBuilder sbcomments = new StringBuilder();
            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i];
                if (string.IsNullOrWhiteSpace(lines[i])) {
                    if (sbcomments.Length == 0) {
                        sbcomments.Append("'___BLANK_LINE");
                    } else {
                        sbcomments.Append("|");
                        sbcomments.Append("___BLANK_LINE");
                    }
                } else {
                    line = line.Trim();
                    if (line.StartsWith("'")) {
                        // A '|' inside a comment is swapped for character 1 so it is not taken as
                        // a separator, and AdjustCSharp swaps it back.
                        line = line.Replace('|', (char)(1));
                        if (sbcomments.Length == 0) {
                            sbcomments.Append(line);
                        } else {
                            sbcomments.Append("|");
                            // Later lines drop their leading apostrophe, so the whole run stays a
                            // single VBScript comment.
                            sbcomments.Append(line.Substring(1));
                        }
                    } else {
                        if (sbcomments.Length > 0) {
                            sbout.Append(sbcomments.ToString());
                            sbout.Append('\n');
                            sbout.Append('\r');
                            sbcomments.Clear();
                        }
                        if (!line.EndsWith("_")) {
                            sbout.Append(line);
                            sbout.Append('\n');
                            sbout.Append('\r');
                        } else {
                            // The underscore is replaced by a space and no line break is written,
                            // so the next line continues this statement.
                            sbout.Append(line.Substring(0, line.Length - 1) + " ");
                        }
                    }
                }

            }
            // Writes any comment run still pending at the end; if there is none, this adds only
            // the line break.
            sbout.Append(sbcomments.ToString());
            sbout.Append('\n');
            sbout.Append('\r');
            vbs = sbout.ToString();
        }

        /// <summary>
        /// For output over 25 lines, a random window from..to is chosen, with the upper bound of
        /// rnd.Next exclusive. Lines outside the window lose everything from their first '=' on,
        /// unless that '=' is at the start, so "x = 10;" becomes "x = ...; // 5 character(s)
        /// removed". Output of 25 lines or fewer keeps every line whole.
        /// </summary>
        private void CreateTrialOutput(ref string code) {
            string[] lines = code.Split('\n');
            Random rnd = new Random();
            int from = 0;
            int to = lines.Length;
            if (to > 25)
            {
                from = rnd.Next(0, to - 25);
                to = from + 25;
            }
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("// VBS Converter is not registered yet.");
            sb.AppendLine(string.Format("// In trial mode, the full script has been converted, but only lines {0} to {1} are shown completely.", from + 10, to + 10));
            sb.AppendLine("// For all other lines, statements and conditions are trimmed.");
            sb.AppendLine();
            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i].TrimEnd();
                if (i < from || i > to) {
                    int p = line.IndexOf('=');
                    if (p > 0)
                    {
                        line = line.Substring(0, p) + string.Format("= ...; // {0} character(s) removed", line.Length - p);
                    }                    
                }
                sb.AppendLine(line);
            }
            code = sb.ToString();
        }

        /// <summary>
        /// Rebuilds indentation from braces alone: a line starting with "}" is outdented before it
        /// is written, and one starting with "{" indents the lines after it by four spaces.
        /// Whitespace-only lines are dropped, and "// ___BLANK_LINE" lines become empty lines.
        /// </summary>
        private void AdjustCSharp(ref string code) {
            string[] lines = code.Split('\n');
            StringBuilder sb = new StringBuilder();
            int indent = 0;
            string indentation = string.Empty;
            for (int i = 0; i < lines.Length; i++) {
                string line = lines[i].Replace((char)(1), '|');
                line = line.Trim();
                if (!string.IsNullOrWhiteSpace(line)) {
                    if (!line.StartsWith("// ___BLANK_LINE"))
                    {
                        if (line.StartsWith("}"))
                        {
                            indent--;
                        }
                        indentation = new string(' ', indent * 4);
                        sb.AppendLine(indentation + line.Trim());
                        if (line.StartsWith("{"))
                        {
                            indent++;
                        }
                    }
                    else
                    {
                        sb.AppendLine();
                    }
                }
            }
            code = sb.ToString();
        }

        /// <summary>
        /// Appends any comments still queued after Build to the end of the generated code, in queue
        /// order, which empties the queue.
        /// </summary>
        private void FlushComments(ref string code) {
            Queue<Comment> queue = CommentQueue.GetCommentQueue().GetQueue();
            if (queue.Count > 0) {
                Comment comment;
                StringBuilder sb = new StringBuilder();
                sb.Append(code);
                while (queue.Count > 0) { 
                    comment = queue.Dequeue();
                    sb.AppendLine(GetCommentText(comment));
                }
                code = sb.ToString();
            }
        }

        /// <summary>
        /// Splits the merged comment on '|' and writes each part as its own "//" line, which turns
        /// ___BLANK_LINE parts into the "// ___BLANK_LINE" lines that AdjustCSharp looks for.
        /// </summary>
        private string GetCommentText(Comment comment) {
            StringBuilder sb = new StringBuilder();
            string[] lines = comment.Text.Split('|');
            foreach (string line in lines) {
                sb.AppendLine("// " + line );
            }
            return sb.ToString();
        }
    }
}
