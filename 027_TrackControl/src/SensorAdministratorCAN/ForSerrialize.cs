/*
 * Bundles the device, SPI and CAN settings so all three can be serialized as one object.
 */
using System;

namespace SensorAdministratorCAN
{
    [Serializable]
    public class ForSerrialize
    {
        public DeviceTuning devTun = new DeviceTuning();
        public SpiTuning spiTun = new SpiTuning();
        public CanTuning canTun = new CanTuning();
    }
}
