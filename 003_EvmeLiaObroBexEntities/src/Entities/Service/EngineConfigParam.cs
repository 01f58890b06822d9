/*
 * Turns configuration text into named parameters. EngineConfigParamList either splits its input on
 * semicolons or walks the child elements of an XML document, and hands each piece to
 * EngineConfigParam. EngineConfigParam keeps a plain piece as its string value, or reads name,
 * direction, type and value attributes from an XML element. The list stores each parameter in a
 * dictionary by name and keeps the names in insertion order, so parameters can be fetched by name
 * or by position. Both classes pick the format with the same test: text that starts with '<' and
 * ends with '>' is treated as XML.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Evmelia.ObroBex.Entities.Service {
    public class EngineConfigParam {

        public enum Modes {
            PLAN = 0, // nel campo 'Value' il parametro è direttamente memorizzato come stringa
            XML = 1
        }

        public enum Types {
            TEXT,
            FILE,
            DATETIME,
            NUMBER,
            FOLDER
        }

        public enum Directions {
            IN = 0,
            OUT = 1
        }

        public enum Stds {
            MaxRows = 0,
            ScanFrequency = 1,
            ScanStart = 2
        }

        /// <summary>
        /// A parameter built with the parameterless constructor stays in PLAN mode with null name
        /// and value until they are assigned.
        /// </summary>
        private Modes _mode = Modes.PLAN;
        public Modes Mode {
            get { return _mode; }
        }

        private string _name;
        public string Name {
            // The internal setter lets the list give unnamed parameters a generated name.
            internal set { _name = value; }
            get { return _name; }
        }

        private Directions _direction;
        public Directions Direction {
            get { return _direction; }
        }

        private Types _type;
        public Types Type {
            get { return _type; }
        }

        private string _rawText;
        public string RawText {
            get { return _rawText; }
        }

        /// <summary>
        /// Both parse paths store a string here, but the object type and public setter let callers
        /// replace it with any value.
        /// </summary>
        private object _value;
        public object Value {
            set { _value = value; }
            get { return _value; }
        }

        public EngineConfigParam() {
        }

        public EngineConfigParam(string rawText) : this() {
            _rawText = rawText;
            Parse(rawText);
        }

        private void Parse(string rawText) {
            _mode = InferMode(rawText);

            // In PLAN mode the whole piece, including any surrounding spaces, becomes the value;
            // for example, " 5" keeps its leading space.
            if (_mode == Modes.PLAN) {
                // _name è ancora null
                _value = rawText;

            } else if (_mode == Modes.XML) {

                XmlDocument doc = new XmlDocument();
                XmlElement root = null;

                // With no resolver, LoadXml does not fetch any external DTD or entity that the
                // text refers to.
                doc.XmlResolver = null;
                // Malformed XML throws XmlException, which propagates out of the constructor and
                // out of the list's Parse.
                doc.LoadXml(rawText);
                root = doc.DocumentElement;
                if (root.HasAttribute("name")) _name = root.Attributes["name"].Value;
                // Attribute values are upper-cased before Enum.Parse, so "in" and "Out" both
                // parse, but an unknown word throws ArgumentException. A missing attribute leaves
                // Direction as IN and Type as TEXT, the enum defaults.
                if (root.HasAttribute("direction")) _direction = (Directions) Enum.Parse(typeof(Directions), root.Attributes["direction"].Value.ToString().ToUpper());
                if (root.HasAttribute("type")) _type = (Types) Enum.Parse(typeof(Types), root.Attributes["type"].Value.ToString().ToUpper());
                if (root.HasAttribute("value")) _value = root.Attributes["value"].Value.ToString();
            }
        }

        private Modes InferMode(string rawText) {
            Modes mode = Modes.PLAN;

            // Throws NullReferenceException on null text. Only the list's InferMode guards against
            // null, and the list never passes null here.
            if (rawText.StartsWith("<") && rawText.EndsWith(">")) {
                mode = Modes.XML;
            } else {
                mode = Modes.PLAN;
            }

            return mode;
        }

    }

    public class EngineConfigParamList : IEnumerable {

        public enum Modes {
            PLAN = 0,
            XML = 1
        }

        private Dictionary<string, EngineConfigParam> _params;
        private List<string> _keys;

        private Modes _mode = Modes.PLAN;

        private string _rawText;
        public string RawText {
            get { return _rawText; }
        }

        public EngineConfigParamList()
            : base() {
            _params = new Dictionary<string, EngineConfigParam>();
            _keys = new List<string>();
        }

        public EngineConfigParamList(string rawText)
            : this() {
            _rawText = rawText;
            Parse(rawText);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a name that is not present.
        /// </summary>
        public EngineConfigParam this[string key] {
            get { return _params[key]; }
        }

        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
        /// </summary>
        public EngineConfigParam this[int index] {
            get { return _params[_keys[index]]; }
        }

        public int Count {
            get { return _keys.Count; }
        }

        public int AddParam(EngineConfigParam param) {
            // An unnamed parameter gets "par" plus the current count, so the third parameter added
            // to an empty list becomes par2. Dictionary.Add throws ArgumentException on a repeated
            // name, including an explicit name that matches a generated one, and it does so before
            // _keys changes. The returned value is the new parameter's position.
            if (String.IsNullOrEmpty(param.Name)) param.Name = "par" + _keys.Count;

            _params.Add(param.Name, param);
            _keys.Add(param.Name);
            return _keys.Count - 1;
        }

        private void Parse(string rawText) {
            _mode = InferMode(rawText);

            if (_mode == Modes.PLAN) {

                if (!String.IsNullOrEmpty(rawText)) {
                    // The split neither trims nor drops empty pieces. "a;;b" yields par0 "a", par1
                    // "" and par2 "b", and a trailing semicolon adds an empty last parameter. A
                    // piece that itself starts with '<' and ends with '>' is parsed as XML.
                    string[] pars = rawText.Split(';');
                    foreach (string p in pars) {
                        this.AddParam(new EngineConfigParam(p));
                    }
                }

            } else if (_mode == Modes.XML) {

                XmlDocument doc = new XmlDocument();

                doc.XmlResolver = null;
                doc.LoadXml(rawText);

                // Each top-level node and each of its children is cast to XmlElement, so a
                // declaration, comment or text node at either level throws InvalidCastException.
                // Each child element is re-serialized through OuterXml and parsed again as its own
                // parameter.
                foreach (XmlElement root in doc.ChildNodes) {
                    foreach (XmlElement element in root.ChildNodes) {
                        AddParam(new EngineConfigParam(element.OuterXml));
                    }
                }

            }
        }

        private Modes InferMode(string rawText) {
            Modes mode = Modes.PLAN;

            // Null or empty text stays in PLAN mode, and Parse then adds nothing, leaving an empty
            // list.
            if (!String.IsNullOrEmpty(rawText)) {
                if (rawText.StartsWith("<") && rawText.EndsWith(">")) {
                    mode = Modes.XML;
                }
            }
            return mode;
        }

        /// <summary>
        /// Enumerates the parameter names in insertion order, not the EngineConfigParam objects;
        /// use the indexers to get those.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return _keys.GetEnumerator();
        }

    }

}
