using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

namespace Resources
{
	[GeneratedCode("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class Resource
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resource()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager("Resources.Resource", Assembly.Load("App_GlobalResources"));
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get { return resourceCulture; }
			set { resourceCulture = value; }
		}

		internal static string Custom__ALLNOT__ { get { return ResourceManager.GetString("Custom__ALLNOT__", resourceCulture); } }
		internal static string Custom__ATTNAME__ { get { return ResourceManager.GetString("Custom__ATTNAME__", resourceCulture); } }
		internal static string Custom__AWL__ { get { return ResourceManager.GetString("Custom__AWL__", resourceCulture); } }
		internal static string Custom__BDYSBJ__ { get { return ResourceManager.GetString("Custom__BDYSBJ__", resourceCulture); } }
		internal static string Custom__BDY__ { get { return ResourceManager.GetString("Custom__BDY__", resourceCulture); } }
		internal static string Custom__CHARSET__ { get { return ResourceManager.GetString("Custom__CHARSET__", resourceCulture); } }
		internal static string Custom__DNSBLIP__ { get { return ResourceManager.GetString("Custom__DNSBLIP__", resourceCulture); } }
		internal static string Custom__DNSBLURI__ { get { return ResourceManager.GetString("Custom__DNSBLURI__", resourceCulture); } }
		internal static string Custom__DNSWLIP__ { get { return ResourceManager.GetString("Custom__DNSWLIP__", resourceCulture); } }
		internal static string Custom__EMLSIZE__ { get { return ResourceManager.GetString("Custom__EMLSIZE__", resourceCulture); } }
		internal static string Custom__FILENAME__ { get { return ResourceManager.GetString("Custom__FILENAME__", resourceCulture); } }
		internal static string Custom__FROMDIGITS__ { get { return ResourceManager.GetString("Custom__FROMDIGITS__", resourceCulture); } }
		internal static string Custom__HASATT__ { get { return ResourceManager.GetString("Custom__HASATT__", resourceCulture); } }
		internal static string Custom__HASHTML__ { get { return ResourceManager.GetString("Custom__HASHTML__", resourceCulture); } }
		internal static string Custom__HDRLIST__ { get { return ResourceManager.GetString("Custom__HDRLIST__", resourceCulture); } }
		internal static string Custom__HELO__ { get { return ResourceManager.GetString("Custom__HELO__", resourceCulture); } }
		internal static string Custom__IPRANGE__ { get { return ResourceManager.GetString("Custom__IPRANGE__", resourceCulture); } }
		internal static string Custom__IP__ { get { return ResourceManager.GetString("Custom__IP__", resourceCulture); } }
		internal static string Custom__MAIL_FROM__ { get { return ResourceManager.GetString("Custom__MAIL_FROM__", resourceCulture); } }
		internal static string Custom__MEDIA__ { get { return ResourceManager.GetString("Custom__MEDIA__", resourceCulture); } }
		internal static string Custom__NOBDYTXT__ { get { return ResourceManager.GetString("Custom__NOBDYTXT__", resourceCulture); } }
		internal static string Custom__NULLFROM__ { get { return ResourceManager.GetString("Custom__NULLFROM__", resourceCulture); } }
		internal static string Custom__PCL__ { get { return ResourceManager.GetString("Custom__PCL__", resourceCulture); } }
		internal static string Custom__RCPALIASBDY__ { get { return ResourceManager.GetString("Custom__RCPALIASBDY__", resourceCulture); } }
		internal static string Custom__RCPALIASSBJ__ { get { return ResourceManager.GetString("Custom__RCPALIASSBJ__", resourceCulture); } }
		internal static string Custom__RCPT_TO__ { get { return ResourceManager.GetString("Custom__RCPT_TO__", resourceCulture); } }
		internal static string Custom__RCVTIME__ { get { return ResourceManager.GetString("Custom__RCVTIME__", resourceCulture); } }
		internal static string Custom__SCL__ { get { return ResourceManager.GetString("Custom__SCL__", resourceCulture); } }
		internal static string Custom__SMTPFROM__ { get { return ResourceManager.GetString("Custom__SMTPFROM__", resourceCulture); } }
		internal static string Custom__SMTPRCPT__ { get { return ResourceManager.GetString("Custom__SMTPRCPT__", resourceCulture); } }
		internal static string Custom__TOTRCPT__ { get { return ResourceManager.GetString("Custom__TOTRCPT__", resourceCulture); } }
		internal static string WDBVAL_OPER_ADD { get { return ResourceManager.GetString("WDBVAL_OPER_ADD", resourceCulture); } }
		internal static string WDBVAL_OPER_SET { get { return ResourceManager.GetString("WDBVAL_OPER_SET", resourceCulture); } }
		internal static string WDBVAL_OPER_SUB { get { return ResourceManager.GetString("WDBVAL_OPER_SUB", resourceCulture); } }
		internal static string WDBVAL_SCL_BLACK { get { return ResourceManager.GetString("WDBVAL_SCL_BLACK", resourceCulture); } }
		internal static string WDBVAL_SCL_DEF { get { return ResourceManager.GetString("WDBVAL_SCL_DEF", resourceCulture); } }
		internal static string WDBVAL_SCL_UNPRC { get { return ResourceManager.GetString("WDBVAL_SCL_UNPRC", resourceCulture); } }
		internal static string WDBVAL_SCL_WHITE { get { return ResourceManager.GetString("WDBVAL_SCL_WHITE", resourceCulture); } }
		internal static string WDBVAL_TRUESCL_MAX { get { return ResourceManager.GetString("WDBVAL_TRUESCL_MAX", resourceCulture); } }
	}
}
