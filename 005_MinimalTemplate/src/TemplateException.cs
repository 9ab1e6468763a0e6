/*
 * Exception carrying only a message, thrown for template format and evaluation errors.
 */
using System;

namespace MinimalTemplate {
	class TemplateException : ApplicationException {
		internal TemplateException(string message) : base(message){}
	}
}
