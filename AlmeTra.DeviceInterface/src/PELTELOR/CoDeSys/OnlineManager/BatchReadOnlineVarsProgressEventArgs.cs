namespace PELTELOR.CoDeSys.OnlineManager {
	/// <summary>
	/// 提供批量读取变量时产生的进度事件相关信息
	/// </summary>
	public class BatchReadOnlineVarsProgressEventArgs {
		/// <summary>
		/// Defaults to false, so the batch read goes on unless a handler sets Cancel to true.
		/// </summary>
		private bool _cancel;
		private int _hasRead;

		/// <summary>
		/// 创建 <see cref="BatchReadOnlineVarsProgressEventArgs"/>.
		/// </summary>
		/// <param name="hasRead">读取的变量数</param>
		public BatchReadOnlineVarsProgressEventArgs(int hasRead) {
			_hasRead = hasRead;
		}

		/// <summary>
		/// 是否取消读取，可设置
		/// </summary>
		public bool Cancel {
			get { return _cancel; }
			set { _cancel = value; }
		}

		/// <summary>
		/// 读取的变量数
		/// </summary>
		public int HasRead {
			// Read-only: fixed when the event args are built.
			get { return _hasRead; }
		}
	}

}
