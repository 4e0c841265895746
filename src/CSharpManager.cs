using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.CSharp;

namespace Obremex.FileBatch
{
    /// <summary>
    /// 运行时编译模块的 C# 脚本，编译结果按名称缓存。
    /// </summary>
    public class CSharpManager
    {
        public static readonly CSharpManager Instance = new CSharpManager();

        private readonly Dictionary<string, Assembly> mCache = new Dictionary<string, Assembly>();

        /// <summary>
        /// 编译脚本，已编译过的直接返回缓存；编译失败时记录错误并返回 null
        /// </summary>
        public Assembly Compile(string name, string source)
        {
            lock (mCache)
            {
                Assembly assembly;
                if (mCache.TryGetValue(name, out assembly)) return assembly;

                CompilerParameters parameters = new CompilerParameters(new[] { "System.dll", "System.Drawing.dll", typeof(Batch).Assembly.Location });
                parameters.GenerateInMemory = true;
                CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters, source);
                if (results.Errors.HasErrors)
                {
                    foreach (CompilerError error in results.Errors)
                    {
                        Obremex.CommonLib.App.Global.logs.AddDebug(name + " " + error, true);
                    }
                    return null;
                }
                mCache[name] = results.CompiledAssembly;
                return results.CompiledAssembly;
            }
        }

        public void RemoveCache(string name)
        {
            lock (mCache) mCache.Remove(name);
        }

        public void ClearCache()
        {
            lock (mCache) mCache.Clear();
        }
    }
}
