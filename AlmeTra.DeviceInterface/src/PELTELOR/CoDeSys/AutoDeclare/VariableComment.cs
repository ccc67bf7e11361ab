namespace PELTELOR.CoDeSys.AutoDeclare {
	#region VariableComment

	/// <summary>
	/// 描述变量的注释
	/// </summary>
	public class VariableComment {
		private string _comment = string.Empty;
		private string _elementComment = string.Empty;
		private bool _isArrayElement = false;
		private bool _isFullComment = false;

		/// <summary>
		/// 变量注释
		/// </summary>
		public string Comment {
			get { return _comment; }
			set { _comment = value; }
		}

		/// <summary>
		/// 数组元素注释
		/// </summary>
		public string ElementComment {
			get { return _elementComment; }
			set { _elementComment = value; }
		}

		/// <summary>
		/// 标识该结果是否是数组
		/// </summary>
		public bool IsArrayElement {
			get { return _isArrayElement; }
			set { _isArrayElement = value; }
		}

		/// <summary>
		/// 是否是一个全注释
		/// </summary>
		public bool IsFullComment {
			get { return _isFullComment; }
			set { _isFullComment = value; }
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="comment"></param>
		/// <param name="elementComment"></param>
		/// <param name="isArrayElement"></param>
		/// <param name="isFullComment"></param>
		public VariableComment(string comment,string elementComment,bool isArrayElement,bool isFullComment) {
			// The setters store values as given, so a null argument replaces the empty-string
			// field defaults.
			Comment = comment;
			ElementComment = elementComment;
			IsArrayElement = isArrayElement;
			IsFullComment = isFullComment;
		}

		/// <summary>
		/// 创建一个是数组的变量注释
		/// </summary>
		/// <param name="comment">主注释</param>
		/// <param name="elementComment">子注释</param>
		/// <returns></returns>
		public static VariableComment BuildArray(string comment,string elementComment) {
			// BuildArray and BuildNotArray both mark the comment as full. Only BuildNull or direct
			// construction gives false.
			return new VariableComment(comment,elementComment,true,true);
		}

		/// <summary>
		/// 返回一个不是数组的变量注释
		/// </summary>
		/// <param name="comment"></param>
		/// <returns></returns>
		public static VariableComment BuildNotArray(string comment) {
			// A non-array comment has an empty ElementComment.
			return new VariableComment(comment,string.Empty,false,true);
		}

		/// <summary>
		/// 返回一个空的变量注释
		/// </summary>
		/// <returns></returns>
		public static VariableComment BuildNull() {
			// Every field matches the initialiser defaults: empty strings and both flags false.
			return new VariableComment(string.Empty, string.Empty, false, false);
		}
	}

	#endregion
}
