/*
 * Packs a port configuration's input fields into one byte and its output fields into another. Each
 * field is cast to a byte, shifted into its bit position and OR-ed into a zeroed result.
 */
using SolvoTra.SerialInterfaceWrapper;

namespace SolvoTra.SerialInterface
{
    static class Extensions
    {
        public static byte EncodeInputConfiguration(this PortSIOConfiguration_t portCQSIOConfiguration)
        {
            // The threshold is shifted 6 and the current strength 4, while the mode stays in the
            // low bits. Nothing is masked, so each value must fit its range. For example,
            // threshold 2, strength 1 and mode 3 give 0x80 | 0x10 | 0x03 = 0x93.
            byte DigitalInputThresholdEncoded = (byte)((byte)portCQSIOConfiguration.DigitalInputThreshold << 6);
            byte DigitalInputCurrentStrengthEncoded = (byte)((byte)portCQSIOConfiguration.DigitalInputCurrentStrength << 4);
            byte DigitalInputModeEncoded = (byte)portCQSIOConfiguration.DigitalInputMode;

            byte DigitalInputEncoded = 0x00;
            DigitalInputEncoded |= (byte)DigitalInputThresholdEncoded;
            DigitalInputEncoded |= (byte)DigitalInputCurrentStrengthEncoded;
            DigitalInputEncoded |= (byte)DigitalInputModeEncoded;

            return DigitalInputEncoded;
        }
        public static byte EncodeOutputConfiguration(this PortSIOConfiguration_t portCQSIOConfiguration)
        {
            // The slope is shifted into the upper nibble and the mode stays in the lower one. For
            // example, slope 1 and mode 2 give 0x12.
            byte DigitalOutputSlopeEncoded = (byte)((byte)portCQSIOConfiguration.DigitalOutputSlope << 4);
            byte DigitalOutputModeEncoded = (byte)portCQSIOConfiguration.DigitalOutputMode;

            byte DigitalOutputEncoded = 0x00;
            DigitalOutputEncoded |= (byte)DigitalOutputSlopeEncoded;
            DigitalOutputEncoded |= (byte)DigitalOutputModeEncoded;

            return DigitalOutputEncoded;
        }
    }
}
