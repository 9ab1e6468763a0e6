/*
 * Keeps an ordered list of Variable objects looked up by exact, case-sensitive name, with batch
 * operations to clear, snapshot and restore every value. Lookups return the first match, because
 * Add does not reject duplicate names. SetValue updates an existing variable and can append a new
 * one when the name is absent.
 */
using System.Collections.Generic;

namespace MapleExpression
{
    public class Variables
    {
        List<Variable> variables = new List<Variable>();
        /// <summary>
        /// Enumerates the live list, so adding or clearing during iteration makes the iterator
        /// throw.
        /// </summary>
        public IEnumerator<Variable> GetEnumerator()
        {
            foreach (Variable variable in this.variables)
            {
                yield return variable;
            }  
        }
        public void Clear()
        {
            this.variables.Clear();
        }
        public void Add(string name, string explan, object value)
        {
            this.variables.Add(new Variable(name, explan, value));
        }
        public void Add(Variable variable)
        {
            this.variables.Add(variable);
        }
        public void ClearValues()
        {
            foreach (var variable in this.variables)
            {
                // Writes null through the property, bypassing type validation.
                variable.Value = null;
            }
        }
        public bool SetValue(string name, object value, bool add)
        {
            return this.SetValue(name, "", value, add);
        }
        public bool SetValue(string name, string explan, object value, bool add)
        {
            // An existing name is updated first, so explan is used only when a new variable is
            // appended and an existing variable keeps its own explan.
            if (this.SetValue(name, value)) return true;
            if (add)
            {
                this.Add(name, explan, value);
                return true;
            }
            return false;
        }
        bool SetValue(string name, object value)
        {
            var variable = this.variables.Find(x => x.Name == name);
            if (variable != null)
            {
                variable.SetValue(value);
                return true;
            }
            return false;
        }
        public void SaveValues()
        {
            foreach (var variable in this.variables)
            {
                variable.SaveValue();
            }
        }
        public void RestoreValues()
        {
            foreach (var variable in this.variables)
            {
                variable.RestoreValue();
            }
        }
        public Variable GetValiable(string name)
        {
            return this.variables.Find(x => x.Name == name);
        }

    }
}
