/*
 * Subclasses ClientConcurrentActionProcessor with no state or overrides, so all behavior is
 * inherited unchanged.
 */
namespace MitaTec
{
    public class ClientAsyncActionProcessor : ClientConcurrentActionProcessor {
        public ClientAsyncActionProcessor() {
        }
    }
}
