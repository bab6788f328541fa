/*
 * Four named int values for timing choices, rising from 1000 to 60000.
 */
namespace FWHandler
{
    public enum EnumProviderTryTiming
    {
        FastTry = 1000,
        StandartTry = 10000,
        SlowTry = 30000,
        VerySlowTry = 60000,
    }
}
