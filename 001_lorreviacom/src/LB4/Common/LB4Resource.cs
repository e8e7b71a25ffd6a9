namespace lorrevia.com.LB4.Common {

    using lorrevia.com.Bridge.Common;
    using System.Reflection;


    /// <summary>LB4リソース・クラス</summary>
    public class LB4Resource : ResourceBase {
        /// <summary>コンストラクタ</summary>
        /// <param name="inCallingAssembly">アセンブリ</param>
        public LB4Resource(Assembly inCallingAssembly) : base(inCallingAssembly) { }
        /// <summary>コンストラクタ</summary>
        /// <param name="inResourceName">リソース名</param>
        public LB4Resource(string inResourceName) : base(inResourceName) { }
        /// <summary>コンストラクタ</summary>
        /// <param name="inCallingObject">呼び出しクラスのオブジェクト</param>
        public LB4Resource(object inCallingObject) : base(inCallingObject) { }
    }
}
