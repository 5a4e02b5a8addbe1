/*
 * Base for placeholder integrations: IsNull is true, so PlugIn.Add never caches them.
 */
namespace Welvafen {
	public abstract class NullIntegration : IntegrationBase {
		public override bool IsNull {
			get { return true; }
		}
	}
}
