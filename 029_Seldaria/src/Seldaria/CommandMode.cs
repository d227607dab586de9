/*
 * Declares the two command modes, simple as 0 and advanced as 1.
 */
namespace Seldaria
{
   public enum CommandMode 
    {
                 simple = 0,
                 advanced = 1
    }
}
