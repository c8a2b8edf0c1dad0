/*
 * Holds one class whose only method does nothing.
 */
namespace Generic_Class_Browser
{
    class NinjaDeathKill
    {
        public void HelloWorld()
        {
        }
    }
}
