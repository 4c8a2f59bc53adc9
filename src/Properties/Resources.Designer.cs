namespace ClipList.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找图片资源
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        /// <summary>
        /// 返回此类使用的缓存 ResourceManager 实例
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("ClipList.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap After16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("After16"))); }
        }

        internal static global::System.Drawing.Bitmap After32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("After32"))); }
        }

        internal static global::System.Drawing.Bitmap Before16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Before16"))); }
        }

        internal static global::System.Drawing.Bitmap Before32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Before32"))); }
        }

        internal static global::System.Drawing.Bitmap Delete16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Delete16"))); }
        }

        internal static global::System.Drawing.Bitmap Delete32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Delete32"))); }
        }

        internal static global::System.Drawing.Bitmap First16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("First16"))); }
        }

        internal static global::System.Drawing.Bitmap First32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("First32"))); }
        }

        internal static global::System.Drawing.Bitmap Insert
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Insert"))); }
        }

        internal static global::System.Drawing.Bitmap Insert16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Insert16"))); }
        }

        internal static global::System.Drawing.Bitmap Last16
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Last16"))); }
        }

        internal static global::System.Drawing.Bitmap Last32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Last32"))); }
        }

        internal static global::System.Drawing.Bitmap Logo32
        {
            get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Logo32"))); }
        }
    }
}
