/*
 * Pairs a CodeDOM expression with the runtime value it produces and, optionally, its Type,
 * exposing all three read-only after construction.
 */
using System;
using System.CodeDom;
#pragma warning disable 436

namespace CommonServices.Enterprise.Data.Design
{
	internal sealed class CodeValueExpression {
		
		// Fields
		private CodeExpression expression;
		/// <summary>
		/// Stays null when the two-argument constructor is used, so ExpressionType can return null.
		/// </summary>
		private Type type;
		private object value;

		// Methods
		public CodeValueExpression(CodeExpression expression, object value) {
		this.expression = expression;
		this.value = value;
		}
		
		public CodeValueExpression(CodeExpression expression, object value, Type t) {
		this.expression = expression;
		this.value = value;
		this.type = t;
		}
		
		// Properties
		public CodeExpression Expression {
		get {
			return expression;
			}
		}
		
		public Type ExpressionType {
		get {
			return type;
			}
		}
		
		public object Value {
		get {
			return this.value;
			}
		}
	}
}
