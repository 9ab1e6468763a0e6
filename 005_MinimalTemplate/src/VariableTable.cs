/*
 * Keeps variables as a stack of scopes in one list. Index 0 holds the globals, including the
 * predefined True, False and CRLF. Each CreateLocalVariables call pushes a scope, and
 * ReleaseLocalVariableList pops it. Template pushes and pops one scope per ParseTemplate call and
 * hands the list to its Expression.
 */
using System.Collections.Generic;
using MapleExpression;

namespace MinimalTemplate {
	class VariableTable {
		private List<Variables> variablesList = new List<Variables>();
		/// <summary>
		/// Points at the top scope, or is null when only the global scope remains.
		/// </summary>
		private Variables currenLocaltVariables;
		
		// 式計算ライブリに渡す用
		internal List<Variables> VariablesList {
			get { return variablesList; }
		}

		internal VariableTable() {
			Clear();
		}

		/// <summary>
		/// Refills the existing list object instead of replacing it, so earlier references to
		/// VariablesList still see the current scopes.
		/// </summary>
		internal void Clear() {
			variablesList.Clear();
			variablesList.Add(new Variables());
			AddGrobalVariable(new Variable("True", "真", true));
			AddGrobalVariable(new Variable("False", "偽", false));
			AddGrobalVariable(new Variable("CRLF", "復帰改行", "\r\n"));
			currenLocaltVariables = null;
		}
		internal void AddGrobalVariable(Variable variable) {
			variablesList[0].Add(variable);
		}

		internal void CreateLocalVariables() {
			currenLocaltVariables = new Variables();
			variablesList.Add(currenLocaltVariables);
		}

		internal void ReleaseLocalVariableList() {
			variablesList.RemoveAt(variablesList.Count - 1);
			if (variablesList.Count > 1) {
				currenLocaltVariables = variablesList[variablesList.Count - 1];
			} else {
				currenLocaltVariables = null;
			}
		}

		internal void AddLocalVariable(Variable variable, bool local) {
			if (!local) {
				// Non-local assignment searches from the innermost scope outward and updates the
				// first variable with a matching name. Only when none matches is the variable
				// added to the current scope.
				for (int tableIndex = variablesList.Count - 1; tableIndex >= 0; tableIndex--) {
					foreach(Variable v in variablesList[tableIndex]) {
						if (v.Name == variable.Name) {
							v.Value = variable.Value;
							return;
						}
					}
				}
			} else {
				// Local assignment checks only the current scope. A same-named variable in an
				// outer scope is left untouched and a new entry is added.
				foreach(Variable v in currenLocaltVariables) {
					if (v.Name == variable.Name) {
						v.Value = variable.Value;
						return;
					}
				}
			}
			currenLocaltVariables.Add(variable);
		}
	}
}
