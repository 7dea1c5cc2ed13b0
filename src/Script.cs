/*
 * Keeps the list of known script paths and copies it to and from the Scripts entry in the
 * application settings. Load rebuilds the list from that setting, skipping blank entries and
 * sorting by path. Add appends only paths that are not yet present, and Save writes the paths
 * back. Only paths are stored, so Lastaccess is lost across a Load.
 */
namespace Vallerel.Misc.VBS {
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using System.Collections.Specialized;

    class Script {
        private string path;
        private DateTime lastaccess;

        public string Path {
            get {
                return path;
            }
            set {
                path = value;
            }
        }

        public DateTime Lastaccess {
            get {
                return lastaccess;
            }
            set {
                lastaccess = value;
            }
        }

        public Script(string path, DateTime lastaccess) {
            this.path = path;
            this.lastaccess = lastaccess;
        }

        /// <summary>
        /// Leaves lastaccess at default(DateTime).
        /// </summary>
        public Script(string path) {
            this.path = path;
        }

        public override string ToString() {
            return path;
        }
    }

    class ScriptStorage {

        protected IList<Script> scripts;

        public ScriptStorage() {
            scripts = new List<Script>();
        }

        public void Load() {
            List<Script> scriptlist = new List<Script>();
            StringCollection values = Properties.Settings.Default.Scripts;
            if (values != null) {
                foreach (string path in values) {
                    // line could be corrupted, so we have to check here
                    if (!string.IsNullOrWhiteSpace(path)) {
                        Script script = new Script(path);
                        scriptlist.Add(script);
                    }
                }
                // The list is replaced only when the setting exists, so with a null setting the
                // earlier contents stay.
                scripts = scriptlist.OrderBy(x => x.Path).ToList();
            }
        }

        public void Save() {
            StringCollection col = new StringCollection();
            foreach (Script script in scripts) {
                col.Add(script.Path);
            }
            // Only assigns the setting; nothing here calls Save on the settings object.
            Properties.Settings.Default.Scripts = col;
        }

        /// <summary>
        /// Matching is exact and case-sensitive, so "C:\a.vbs" and "c:\a.vbs" become two entries.
        /// New paths go to the end and stay unsorted until the next Load.
        /// </summary>
        public Script Add(string path) {
            Script script = GetScript(path);
            if (script == null) {
                script = new Script(path);
                scripts.Add(script);
            }
            return script;
        }

        /// <summary>
        /// Returns the live list, so a caller's changes affect what Save writes.
        /// </summary>
        public IList<Script> GetScripts() {
            return this.scripts;
        }

        public Script GetScript(string path) {
            return scripts.FirstOrDefault(x => x.Path == path);
        }

       internal void Reset() {
            scripts.Clear();
        }
    }
}
