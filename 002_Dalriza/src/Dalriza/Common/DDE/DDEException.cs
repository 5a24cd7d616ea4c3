using System;
using System.Runtime.Serialization;

namespace Dalriza.Common.DDE
{
	/// <summary>
	/// Класс-исключение для операций со службой DDE
	/// </summary>
	[Serializable()]
	public class DDEException : ApplicationException, ISerializable
	{
		private string mApplication;
		private string mTopic;

		/// <summary>
		/// Конструктор без параметров
		/// </summary>
		public DDEException() 
		{
		}

		/// <summary>
		/// Конструктор исключения
		/// </summary>
		/// <param name="message">Текст сообщения</param>
		public DDEException(string message) : base(message)
		{
		}

		/// <summary>
		/// Конструктор исключения
		/// </summary>
		/// <param name="message">Текст сообщения</param>
		/// <param name="innerException">Вложенное исключение</param>
		public DDEException(string message, Exception innerException) : base(message, innerException)
		{
		}

		/// <summary>
		/// Конструктор исключения
		/// </summary>
		/// <param name="application">Приложение</param>
		/// <param name="topic">Тема</param>
		/// <param name="message">Текст сообщения</param>
		public DDEException(string application, string topic, string message) : base(message)
		{
			this.mApplication = application;
			this.mTopic = topic;
		}

		/// <summary>
		/// Конструктор исключения
		/// </summary>
		/// <param name="application">Приложение</param>
		/// <param name="topic">Тема</param>
		/// <param name="message">Текст сообщения</param>
		/// <param name="innerException">Вложенное исключение</param>
		public DDEException(string application, string topic, string message, Exception innerException) : base(message,innerException)
		{
			this.mApplication = application;
			this.mTopic = topic;
		}

		/// <summary>
		/// Конструктор сериализации
		/// </summary>
		/// <param name="info">Информация сериализации</param>
		/// <param name="context">Контекст сериализации</param>
		protected DDEException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			this.mApplication = info.GetString(StringDecoder.DecodeString(";**639;.354"));
			this.mTopic = info.GetString(StringDecoder.DecodeString(".5*39"));
		}

		/// <summary>
		/// Сериализация исключения
		/// </summary>
		/// <param name="info">Информация сериализации</param>
		/// <param name="context">Контекст сериализации</param>
		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{		
			base.GetObjectData(info, context);
			info.AddValue(StringDecoder.DecodeString(";**639;.354"), this.mApplication);
			info.AddValue(StringDecoder.DecodeString(".5*39"), this.mTopic);
		}

		/// <summary>
		/// Приложение участвующее в DDE диалоге
		/// </summary>
		public string Application
		{
			get{ return this.mApplication; }
		}

		/// <summary>
		/// Тема участвующая в DDE диалоге
		/// </summary>
		public string Topic
		{
			get{ return this.mTopic; }
		}

		/// <summary>
		/// Текст исключения
		/// </summary>
		public override string Message
		{
			get
			{	
				string ddeMessage = string.Format("DDE exception. Application: [{0}] Topic: [{1}]", this.mApplication, this.mTopic);
				return base.Message + System.Environment.NewLine + ddeMessage;
			}
		}
	}
}
