/*
 * Holds a tree of comments keyed by property name. AddChild appends leaf entries in order and
 * GetChild finds them by position or by name, so a numeric key means insertion order.
 */
using System;
using System.Collections.Generic;

namespace PELTELOR.CoDeSys.AutoDeclare {
	#region VariableCommentResult

	/// <summary>
	/// 描述变量的自动声明结果
	/// </summary>
	public class VariableCommentResult {
		private string _comment;
		private string _property;

		/// <summary>
		/// 用于存储子变量的注释
		/// </summary>
		public List<VariableCommentResult> ChildComments {
			get { return _childComments; }
			set { _childComments = value; }
		}
		/// <summary>
		/// Starts non-null so AddChild works without setup; the setter may replace it.
		/// </summary>
		private List<VariableCommentResult> _childComments = new List<VariableCommentResult>();

		/// <summary>
		/// 构造函数
		/// </summary>
		public VariableCommentResult() {
			_comment = string.Empty;
			_property = string.Empty;
		}

		/// <summary>
		/// 用于给ChildComments添加子变量的注释
		/// </summary>
		/// <param name="property">属性</param>
		/// <param name="comment">注释</param>
		public void AddChild(string property, string comment) {
			VariableCommentResult child = new VariableCommentResult();
			child._property = property;
			child._comment = comment;
			this.ChildComments.Add(child);
		}

		/// <summary>
		/// 注释
		/// </summary>
		public string Comment {
			get { return _comment; }
			set { _comment = value; }
		}

		/// <summary>
		/// 属性
		/// </summary>
		public string Property {
			get { return _property; }
			set { _property = value; }
		}
		
		/// <summary>
		/// 按索引或属性名获取子变量的注释
		/// </summary>
		/// <param name="property"></param>
		/// <returns></returns>
		public VariableCommentResult GetChild(string property) {
			Int32 index;
			try{
				// Any parseable text, e.g. "2", is a position; "-1" parses yet falls through to
				// the name search.
				index = System.Convert.ToInt32(property);
			}
			catch
			{
				index = -1;
			}

			if (index != -1) {
				// An index past the end, e.g. "5" with three children, throws instead of returning
				// null.
				return this.ChildComments[index];
			} else {
				foreach (VariableCommentResult comment in this.ChildComments) {
					// Exact, case-sensitive match; the first child with that name wins.
					if (comment.Property == property)
						return comment;
				}

				return null;
			}
		}

		/// <summary>
		/// 用于将类型的注释合并进来
		/// </summary>
		/// <param name="typeComment"></param>
		public void MergeTypeVariableCommentResult(VariableCommentResult typeComment) {
			this.Comment = typeComment.Comment;
			this.Property = typeComment.Property;
			// Shares the same list reference, so later AddChild calls on either node show up in
			// both.
			this.ChildComments = typeComment.ChildComments;
		}

	}

	#endregion
}
