/*
 * Adds nothing to ClientConcurrentActionProcessor; its empty constructor only runs the base
 * parameterless constructor.
 */
namespace MitaTec
{
    public class ClientDelayActionProcessor : ClientConcurrentActionProcessor {
        public ClientDelayActionProcessor() {
        }
    }
}
