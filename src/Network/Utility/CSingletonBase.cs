/*
 * Keeps one shared value per type argument, which callers read and replace through a static
 * property.
 */
namespace UnityGMClient.Network.Utility
{
	public class CSingletonBase<TYPE>{
		/// <summary>
		/// This holds TYPE's default (null for reference types) until a caller assigns Singleton.
		/// </summary>
		static TYPE m_singletion = default(TYPE);
		public static TYPE Singleton{
			get
			{
				return CSingletonBase<TYPE>.m_singletion;
			}
			set{ CSingletonBase<TYPE>.m_singletion = value;}
		}
	}

}
