/*
 * Loads a fixed table of component pin type names, each paired with the pin type it connects to,
 * and provides the helpers that rotate a component's image, connector tabs and drill holes on the
 * board. Every geometry method works on form-wide parallel arrays indexed by object number:
 * mRectObject for position and size, mintObjectType, mintObjectComponentRotation (0 to 3 quarter
 * turns) and mintDrillHoleMatrixIndex. The GetAll... query helpers put their results into one
 * shared buffer, mintObjectsOfAGroup or mintObjectsOfAType, along with a count. Each query
 * therefore replaces the previous result, so a method that runs two queries must read what it
 * needs from the first before starting the second. SetComponentImageRotation advances the rotation
 * step. The Rotate... methods then read that step and recompute rectangles and matrix hole indexes
 * from an anchor object.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace PCBMaker
{
	public partial class frmMain : System.Windows.Forms.Form
	{

		/// <summary>
		/// Fills mstrComponentPinTypeRef and mstrComponentPinTypeRefPinMatch in step, so slot n of
		/// the second array holds the partner type for the name in slot n of the first. Entries are
		/// written in a fixed order with one running index, so slot numbers depend on that order.
		/// Inserting an entry shifts every later slot. Both arrays must hold at least 167 elements,
		/// or the assignments throw IndexOutOfRangeException.
		/// </summary>
		private void LoadComponentPinTypes()
		{
			
			// Slot 0 holds a single-space name with an empty match and acts as the first, blank
			// choice; real pin types start at slot 1.
			int intPinTypeRefIndex = 0;
			mstrComponentPinTypeRef[intPinTypeRefIndex] = " ";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "Ground";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Ground";
			intPinTypeRefIndex++;

			// Supply entries are paired both ways. "12v Input" here points to "12v Output", which
			// appears later at slot 139 and points back to "12v Input".
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "12v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "12v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "5v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "5v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "3.3v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "3.3v Output";
			intPinTypeRefIndex++;

			// Slots 5 to 7 hold the output side of the low-voltage pairs. For example, "5v Output"
			// at slot 5 matches "5v Input" at slot 3, and slot 3 matches back to slot 5.
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "5v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "5v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "3.3v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "3.3v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "3.7v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "3.7v Input";
			intPinTypeRefIndex++;

			//ATmega328P NodeMcu ESP 8266
			for(int i = 0; i < 15; i++)
			{
			// Generates analog pin names A0 through A14 in slots 8 to 22. Every one of them
			// matches the same text, "Analog Signal Out", which is only a match value and is never
			// a name in the reference array.
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "A" + i.ToString();
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Analog Signal Out";
			intPinTypeRefIndex++;
			}

			//ATmega328P
			for(int i2 = 0; i2 < 60; i2++)
			{
			// Generates digital pin names D0 through D59 in slots 23 to 82. All of them share the
			// match "Digital I/O", so a lookup by match text returns many slots rather than one.
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "D" + i2.ToString();
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;
			}

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "PWM";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "Reset";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SW";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "DTR Pin";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "TX UART Out";
			// The UART pair maps each direction to the other: "TX UART Out" at slot 86 matches "RC
			// UART In" at slot 87, and slot 87 matches back.
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "RC UART In";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "RC UART In";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "TX UART Out";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPI SCK";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPI SCK";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPI MOSI";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPI MISO";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPI MISO";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPI MISO";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPI SS";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPI SS";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "I2C SCL Clock";
			// The match strings for the I2C lines are shorter texts ("I2C Clock", "I2C Data") than
			// the reference names. Comparisons must therefore use the match array and not assume
			// the two names are equal.
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "I2C Clock";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "I2C SDA Data";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "I2C Data";
			intPinTypeRefIndex++;

			//ATmega328P
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "ARef";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "ARef Pin";
			intPinTypeRefIndex++;

			//HTU21D
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "USB+";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "USB+";
			intPinTypeRefIndex++;

			//HTU21D
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "USB-";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "USB-";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "CE";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "CE";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "CS";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "CS";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SCK";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SCK";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "CSN";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "CSN";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IRQ";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "IRQ";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "Chip Select Not";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Chip Select Not";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPD Clock";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPD Clock";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SPD Data";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SPD Data";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "CH_PD";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "CH_PD";
			intPinTypeRefIndex++;

			//ESP 8266
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "GPIO";
			// GPIO at slot 106 shares the "Digital I/O" match with the D0 to D59 entries, so it
			// groups with them under the same partner text.
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//1.44" TFT Pins
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "NC pin (Not Connected)";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "NC pin (Not Connected)";
			intPinTypeRefIndex++;

			//ESP 32
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "WIFI Ant";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "WIFI Ant";
			intPinTypeRefIndex++;

			//HTU21D
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "XDA";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "XDA";
			intPinTypeRefIndex++;

			//HTU21D
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "XCL";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "XCL";
			intPinTypeRefIndex++;

			//ADXL345 Accelerometer Communications
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "ADO";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "ADO";
			intPinTypeRefIndex++;

			//ADXL345 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "INT";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "INT";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "DR/DRDY";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "DR/DRDY";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SD0";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SD0";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SD1";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SD1";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SD2";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SD2";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SD3";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "SD3";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "RSV";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "RSV";
			intPinTypeRefIndex++;

			//LSM9DS0 Accelerometer
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "CMD";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "CMD";
			intPinTypeRefIndex++;

			//Joystick
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "Joystick vrX";
			// The joystick axes match "Analog Input", which is a different text from the "Analog
			// Signal Out" used by the A pins. An exact string comparison keeps the two groups
			// apart.
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Analog Input";
			intPinTypeRefIndex++;

			//Joystick
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "Joystick vrY";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Analog Input";
			intPinTypeRefIndex++;

			//Joystick
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "SW Switch";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

      //L298N
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "EN";
      // The driver-board entries EN, EN A, EN B and IN 1 to IN 8 take slots 123 to 133, and each
      // one matches "Digital I/O".
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "EN A";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

      //L298N
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "EN B";
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

      //L298N
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 1";
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 2";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 3";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 4";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 5";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 6";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 7";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IN 8";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			// The higher-voltage outputs from 220v down to 1.6v take slots 134 to 142. Each one
			// matches an input entry written in the block that follows.
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "220v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "220v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "110v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "110v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "48v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "48v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "36v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "36v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "24v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "24v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "12v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "12v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "9v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "9v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "6v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "6v Input";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "1.6v Output";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "1.6v Input";
			intPinTypeRefIndex++;

			// The matching inputs take slots 143 to 150. There is no "12v Input" here because that
			// name was already written at slot 2, and writing it again would create a duplicate
			// reference name.
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "220v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "220v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "110v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "110v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "48v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "48v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "36v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "36v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "24v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "24v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "9v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "9v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "6v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "6v Output";
			intPinTypeRefIndex++;

			mstrComponentPinTypeRef[intPinTypeRefIndex] = "1.6v Input";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "1.6v Output";
			intPinTypeRefIndex++;

      //L298N
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 1";
      // OUT 1 to OUT 8 take slots 151 to 158, and IO 1 to IO 8 follow at 159 to 166, all matching
      // "Digital I/O".
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 2";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 3";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 4";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

      //L298N
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 5";
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 6";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 7";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//L298N
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "OUT 8";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

      //74LS00
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 1";
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 2";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 3";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 4";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

      //74LS00
      mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 5";
      mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
      intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 6";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 7";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

			//74LS00
			mstrComponentPinTypeRef[intPinTypeRefIndex] = "IO 8";
			mstrComponentPinTypeRefPinMatch[intPinTypeRefIndex] = "Digital I/O";
			intPinTypeRefIndex++;

		
			// After the last entry the running index is 167. The count becomes 167, and
			// mintComponentPinTypeRefIndex is set to 166, the last filled slot.
			mintComponentPinTypeRefCount = intPinTypeRefIndex;
			mintComponentPinTypeRefIndex = mintComponentPinTypeRefCount - 1;
		}

		private void GetWiringPinOutToPinIn(string strPinOut, ref string strPinIn, ref int strProcessorPinMatrixHoleIndex) 
		{
			strPinIn = "";
		}

		private void GetWiringPointToPoints(string strProcessorComponentName)
		{
			for(int i = 0; i < mintComponentPinHoleCount; i++)
			{

				string strProcessorPinOut = mstrObjectComponentPinDescArray[i];
			}
		}

		private void btnWire_Click(object sender, System.EventArgs e)
		{
			
		}

		/// <summary>
		/// Returns the object index of the top-left type-8 object in a group, or -1. The leftmost X
		/// is found first. Among the objects sitting exactly on that X, the one with the smallest Y
		/// wins. Example: tabs at (10,40), (10,20) and (30,5) give a leftmost X of 10, and the
		/// object at (10,20) is returned even though (30,5) is higher. When two objects tie on Y,
		/// the strict comparison keeps the one that comes first in list order.
		/// </summary>
		private int GetComponentsUpperLeftConnectorTabBaseObjectIndex(int intObjectGroupIndex)
		{
			int intUpperLeftObjectIndex = -1;

			int intOutsideX1 = 999999999;
			int intOutsideY1 = 999999999;
			int intOutsideX2 = -999999999;
			int intOutsideY2 = -999999999;

			// Fills the shared mintObjectsOfAGroup buffer with this group's connector tabs and
			// sets mintObjectsOfAGroupCount. The loops below read only that buffer.
			GetAllConnectorTabObjectsOfThisGroup(intObjectGroupIndex);

			// An empty group returns -1 at once. If the group has objects but none of type 8, the
			// leftmost X keeps its 999999999 start value, nothing matches, and the result is also
			// -1.
			if(mintObjectsOfAGroupCount == 0)
			{
				return intUpperLeftObjectIndex;
			}

			
			for(int j = 0; j < mintObjectsOfAGroupCount; j++)
			{
				int intObjectIndex = mintObjectsOfAGroup[j];

				if(mintObjectType[intObjectIndex] == 8)
				{
					if(mRectObject[intObjectIndex].X < intOutsideX1)
					{
						intOutsideX1 = mRectObject[intObjectIndex].X;
					}
					if(mRectObject[intObjectIndex].Y < intOutsideY1)
					{
						intOutsideY1 = mRectObject[intObjectIndex].Y;
					}
					if(mRectObject[intObjectIndex].X > intOutsideX2)
					{
						intOutsideX2 = mRectObject[intObjectIndex].X;
					}
					if(mRectObject[intObjectIndex].Y > intOutsideY2)
					{
						intOutsideY2 = mRectObject[intObjectIndex].Y;
					}
				}

			}

			// The second pass compares each object's X for exact equality with the leftmost X from
			// the first pass. Both passes must therefore apply the same type-8 filter, or the
			// minimum could come from an object this pass ignores.
			int minPosition = 999999999;
			
			for(int j= 0; j < mintObjectsOfAGroupCount; j++)
			{
				int intObjectIndex = mintObjectsOfAGroup[j];

				if(mintObjectType[intObjectIndex] == 8)
				{
					int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

					if(mRectObject[intObjectIndex].X == intOutsideX1)
					{
						if(mRectObject[intObjectIndex].Y < minPosition)
						{
							intUpperLeftObjectIndex = intObjectIndex;
							minPosition = mRectObject[intObjectIndex].Y;
						}
					}
				}
			}

			return intUpperLeftObjectIndex;
		}

		/// <summary>
		/// Applies the same leftmost-then-topmost rule to the group's drill hole list, without
		/// filtering by object type. It returns -1 when the query leaves the buffer empty. Example:
		/// holes at (50,90), (50,60) and (80,10) return the hole at (50,60).
		/// </summary>
		private int GetComponentsUpperLeftDrillHole(int intObjectGroupIndex)
		{
			int intUpperLeftObjectIndex = -1;

			int intOutsideX1 = 999999999;
			int intOutsideY1 = 999999999;
			int intOutsideX2 = -999999999;
			int intOutsideY2 = -999999999;

			// Refills the shared mintObjectsOfAGroup buffer. Anything a caller read from an
			// earlier group query is replaced here.
			GetAllDrillHoleObjectsOfThisGroup(intObjectGroupIndex);

			if(mintObjectsOfAGroupCount == 0)
			{
				return intUpperLeftObjectIndex;
			}

			for(int j = 0; j < mintObjectsOfAGroupCount; j++)
			{
				int intObjectIndex = mintObjectsOfAGroup[j];

				if(mRectObject[intObjectIndex].X < intOutsideX1)
				{
					intOutsideX1 = mRectObject[intObjectIndex].X;
				}
				if(mRectObject[intObjectIndex].Y < intOutsideY1)
				{
					intOutsideY1 = mRectObject[intObjectIndex].Y;
				}
				if(mRectObject[intObjectIndex].X > intOutsideX2)
				{
					intOutsideX2 = mRectObject[intObjectIndex].X;
				}
				if(mRectObject[intObjectIndex].Y > intOutsideY2)
				{
					intOutsideY2 = mRectObject[intObjectIndex].Y;
				}
			}

			int minPosition = 999999999;
			
			for(int j= 0; j < mintObjectsOfAGroupCount; j++)
			{
				int intObjectIndex = mintObjectsOfAGroup[j];

				int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

				if(mRectObject[intObjectIndex].X == intOutsideX1)
				{
					if(mRectObject[intObjectIndex].Y < minPosition)
					{
						intUpperLeftObjectIndex = intObjectIndex;
						minPosition = mRectObject[intObjectIndex].Y;
					}
				}
			}

			return intUpperLeftObjectIndex;
		}

		private void Get4CornersClockWise(ref int[] int4CornerMatrixHole, ref int[] int4CornerX, ref int[] int4CornerY)
		{
			int intLeftMostX = 999999999;
			int intTopMostY = 999999999;
			int intRightMostX = -999999999;
			int intBottomMostY = -999999999;
			GetAllObjectsOfThisType(1);
			for(int j= 0; j < mintObjectsOfATypeCount; j++)
			{
				int intObjectIndex = mintObjectsOfAType[j];

				int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

				if(mRectObject[intObjectIndex].X < intLeftMostX)
				{
					intLeftMostX = mRectObject[intObjectIndex].X;
				}

				if(mRectObject[intObjectIndex].Y < intTopMostY)
				{
					intTopMostY = mRectObject[intObjectIndex].Y;
				}

				if(mRectObject[intObjectIndex].X > intRightMostX)
				{
					intRightMostX = mRectObject[intObjectIndex].X;
				}

				if(mRectObject[intObjectIndex].Y > intBottomMostY)
				{
					intBottomMostY = mRectObject[intObjectIndex].Y;
				}
				
			}

			for(int j = 0; j < mintObjectsOfATypeCount; j++)
			{
				int intObjectIndex = mintObjectsOfAType[j];

				int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

				if(mRectObject[intObjectIndex].X == intLeftMostX)
				{
					intLeftMostX = mRectObject[intObjectIndex].X;
					if(mRectObject[intObjectIndex].Y < intTopMostY)
					{
						intTopMostY = mRectObject[intObjectIndex].Y;
					}
				}

				if(mRectObject[intObjectIndex].X > intRightMostX)
				{
					intRightMostX = mRectObject[intObjectIndex].X;
				}

				if(mRectObject[intObjectIndex].Y > intBottomMostY)
				{
					intBottomMostY = mRectObject[intObjectIndex].Y;
				}
			}


			
		}

		/// <summary>
		/// Measures the span between the top-left corners of all type-1 objects on the board, not
		/// just one group. Because it uses corner positions, the objects' own sizes are not
		/// included. Example: objects at X 100 and 160 and Y 40 and 100 give a width of 60 and a
		/// height of 60. With no type-1 objects the start values remain, and width becomes -9999999
		/// - 999999999 = -1009999998.
		/// </summary>
		private void GetWidthAndHeightOfComponentDrillHoles(ref int width, ref int height)
		{
			int leftMost = 999999999;
			int topMost = 999999999;
			int rightMost = -9999999;
			int bottomMost = -9999999;
			// Refills the shared mintObjectsOfAType buffer and mintObjectsOfATypeCount, which the
			// loop then reads.
			GetAllObjectsOfThisType(1);
		
			for(int j= 0; j < mintObjectsOfATypeCount; j++)
			{
				int intObjectIndex = mintObjectsOfAType[j];							

				int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

				if(mRectObject[intObjectIndex].X < leftMost)
				{
					leftMost = mRectObject[intObjectIndex].X;					
				}

				if(mRectObject[intObjectIndex].Y < topMost)
				{
					topMost = mRectObject[intObjectIndex].Y;
				}

				if(mRectObject[intObjectIndex].X > rightMost)
				{
					rightMost = mRectObject[intObjectIndex].X;
				}
				
				if(mRectObject[intObjectIndex].Y > bottomMost)
				{
					bottomMost = mRectObject[intObjectIndex].Y;
				}
				
			}



			
			width = rightMost - leftMost;
			height = bottomMost - topMost;

		}

		/// <summary>
		/// Advances a group's rotation by one quarter turn and copies the new value to the group's
		/// other objects. The step is read from the first type-5 object in the group, so the group
		/// must contain one. The index at position 0 is read without checking the count.
		/// </summary>
		private void SetComponentImageRotation(int intObjectGroupIndex)
		{
			// Can't use GetComponentsUpperLeftBaseObjectIndex because
			// it will change as the drill holes will get switched when
			// I rotate the orientation
			GetAllObjectsOfThisGroupAndObjectType(intObjectGroupIndex,5);

			int intImageObjectIndex = mintObjectsOfAGroup[0];
			// The step cycles 0, 1, 2, 3 and back to 0. A value of 3 becomes 4 and is reset to 0
			// on the next line.
			mintObjectComponentRotation[intImageObjectIndex]++;
			if(mintObjectComponentRotation[intImageObjectIndex]>3)
			{
				mintObjectComponentRotation[intImageObjectIndex] = 0;
			}
			int intImageRotation = mintObjectComponentRotation[intImageObjectIndex];

			// This query overwrites mintObjectsOfAGroup, which is why the type-5 object's index
			// and the new rotation are saved into locals first.
			GetAllObjectsOfThisGroup(intObjectGroupIndex);
			for(int i = 1; i < mintObjectsOfAGroupCount; i++)
			{
				intImageObjectIndex = mintObjectsOfAGroup[i];
				mintObjectComponentRotation[intImageObjectIndex] = intImageRotation;
			}
		}

		/// <summary>
		/// Lays the group's connector tabs out in a straight line from an anchor tab chosen by the
		/// caller. Each tab's position in the list, times the anchor's width or height, sets its
		/// distance from the anchor. Each tab's own rotation value picks the direction: 0 to the
		/// right, 1 downward, 2 to the left, 3 upward. A tab with any other rotation value is left
		/// where it is. Widths and heights are not changed.
		/// </summary>
		private void RotateConnectorTabs(int intObjectGroupIndex,int int1stConnectorTabObjectIndex)
		{			
			int int1stObjectIndex = int1stConnectorTabObjectIndex;
			int intObjectIndex = -1;

			// Always do this step
			// All the objects in the group always get their base point
			// moved to stay in line with the base point left object.
			GetAllConnectorTabObjectsOfThisGroup(intObjectGroupIndex);

			if(mintObjectsOfAGroupCount == 0)
			{
				return;
			}

			// Ignore object 0 as that is the container that defines where all tthe other 
			// connectors are drawn
			for(int i = 1; i < mintObjectsOfAGroupCount; i++)
			{
				intObjectIndex = mintObjectsOfAGroup[i];
														
				// 0 Rotation
				if(mintObjectComponentRotation[intObjectIndex]==0)
				{
					// Example: an anchor at X 100 with Width 20 puts the tab at list position 3 at
					// X 160, on the anchor's Y.
					mRectObject[intObjectIndex].X = mRectObject[int1stObjectIndex].X + (mRectObject[int1stObjectIndex].Width * i);
					mRectObject[intObjectIndex].Y = mRectObject[int1stObjectIndex].Y;
				}
				
				// 90 Rotation
				else if(mintObjectComponentRotation[intObjectIndex]==1)
				{
					mRectObject[intObjectIndex].X = mRectObject[int1stObjectIndex].X;
					mRectObject[intObjectIndex].Y = mRectObject[int1stObjectIndex].Y + (mRectObject[int1stObjectIndex].Height * i);
				}

				// 180 Rotation
				else if(mintObjectComponentRotation[intObjectIndex]==2)
				{
					// The leftward and upward cases multiply by the moved tab's own Width or
					// Height rather than the anchor's. The spacing only matches the other cases
					// when all tabs are the same size.
					mRectObject[intObjectIndex].X = mRectObject[int1stObjectIndex].X - (mRectObject[intObjectIndex].Width * i);
					mRectObject[intObjectIndex].Y = mRectObject[int1stObjectIndex].Y;
				}

				// 270 Rotation
				else if(mintObjectComponentRotation[intObjectIndex]==3)
				{					
					mRectObject[intObjectIndex].X = mRectObject[int1stObjectIndex].X;
					mRectObject[intObjectIndex].Y = mRectObject[int1stObjectIndex].Y - (mRectObject[intObjectIndex].Height * i);
				}

			}

		}

		/// <summary>
		/// Computes the bounding box of the group's connector tabs from their top-left corners and
		/// returns it through x1, y1, width and height. It then moves each tab according to
		/// intRotation90DegreesTimes and recomputes its matrix hole from the new top-left corner.
		/// </summary>
		private void RotateConnectorTabsOld(int intObjectGroupIndex, int intRotation90DegreesTimes, int intChangeImagePosition, ref int x1, ref int y1, ref int width, ref int height)
		{
			
			// First translate the image to the 0,0 point
			x1 = 999999999;
			// The minimum and maximum start at extreme values, so the first tab always replaces
			// them. With no tabs, x1 and y1 stay at 999999999 and width comes out as -9999999 -
			// 999999999.
			y1 = 999999999;
			int x2 = -9999999;
			int y2 = -9999999;

			// Now get all connector tabs
			GetAllConnectorTabObjectsOfThisGroup(intObjectGroupIndex);

			for(int k = 0; k < mintObjectsOfAGroupCount; k++)
			{
				int intObjectIndex = mintObjectsOfAGroup[k];

				int intMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];

				if(mRectObject[intObjectIndex].X < x1)
				{
					x1 = mRectObject[intObjectIndex].X;
				}

				if(mRectObject[intObjectIndex].Y < y1)
				{
					y1 = mRectObject[intObjectIndex].Y;
				}

				if(mRectObject[intObjectIndex].X > x2)
				{
					x2 = mRectObject[intObjectIndex].X;
				}
				
				if(mRectObject[intObjectIndex].Y > y2)
				{
					y2 = mRectObject[intObjectIndex].Y;
				}
			}

			width = x2 - x1;
			height = y2 - y1;

			int intTX = 0;
			int intTY = 0;
			
			for(int k = 0; k < mintObjectsOfAGroupCount; k++)
			{
				int intObjectIndex = mintObjectsOfAGroup[k];
				int intPreviousMatrixHoleIndex = mintDrillHoleMatrixIndex[intObjectIndex];
						
				if(intRotation90DegreesTimes == 1)
				{                                                               
					int leftXPosition = System.Convert.ToInt32(mRectObject[intObjectIndex].X);
					int ImageHeight = System.Convert.ToInt32(mRectObject[intObjectIndex].Height);
					int rightXPosition = leftXPosition + ImageHeight;

					intTX = (x2 + mintMatrixHoleWidth) - rightXPosition;

					int oldLeft = mRectObject[intObjectIndex].X;
					int oldTop = mRectObject[intObjectIndex].Y;

					int intNewXPos = 0;
					int intNewYPos = 0;

					// The two expressions reduce to newX = x1 + y2 - oldTop and newY = y1 +
					// oldLeft - x1, a quarter turn inside the box. Example: with x1=10, y1=20 and
					// y2=50, a tab at (30,20) moves to (40,40). The old position is kept in
					// oldLeft and oldTop because X and Y are overwritten afterwards.
					intNewXPos = mRectObject[intObjectIndex].X + (y2 - oldTop)
						- (mRectObject[intObjectIndex].X - x1);
					intNewYPos = mRectObject[intObjectIndex].Y + (oldLeft - x1)
						- (mRectObject[intObjectIndex].Y - y1);

					mRectObject[intObjectIndex].X = intNewXPos;
					mRectObject[intObjectIndex].Y = intNewYPos;
					
				}								
				
				if(intRotation90DegreesTimes == 2)
				{			
					// The half turn mirrors each tab within the box spanning x1..x2 and y1..y2,
					// which keeps it in the box.
					mRectObject[intObjectIndex].X = x1 + x2 - mRectObject[intObjectIndex].X;
					mRectObject[intObjectIndex].Y = y1 + y2 - mRectObject[intObjectIndex].Y;
				}			
				
				if(intRotation90DegreesTimes == 3)
				{			
					int xPosition = System.Convert.ToInt32(txtImageXPosition.Text);
					int ImageHeight = System.Convert.ToInt32(txtNewImageHeight.Text);
					int rightXPosition = xPosition + ImageHeight;

					intTX = (x2 + mintMatrixHoleWidth) - rightXPosition;

					if (intTX < 0)
					{
						int intHoleShift = intTX/mintMatrixHoleWidth - 1;
						mRectObject[intObjectIndex].Y = mRectObject[intObjectIndex].Y + Math.Abs(intHoleShift) * mintMatrixHoleWidth;
					}

					mRectObject[intObjectIndex].X = x1;

					intTY = System.Convert.ToInt32(txtImageYPosition.Text) - (x2 + mintMatrixHoleWidth);
				}

				
				// The new matrix hole is looked up from the tab's top-left corner. It is stored
				// only for tabs that already had an index other than -1, so a tab that was not on
				// the matrix stays off it.
				int intNewMatrixHoleIndex = GetMatrixHoleIndex(mRectObject[intObjectIndex].X, mRectObject[intObjectIndex].Y);

				if(intPreviousMatrixHoleIndex != -1)
				{
					mintDrillHoleMatrixIndex[intObjectIndex] = intNewMatrixHoleIndex;
				}
			}

			if(intChangeImagePosition == 1)
			{
				if(pnlMakeComponent.Visible == true)
				{
					txtImageXPosition.Text = (x1 - intTY).ToString();
					txtImageYPosition.Text = (x1 + intTX).ToString();
				}
			}
		}

		/// <summary>
		/// Repositions a group's drill holes after a rotation. It first places the upper-left drill
		/// hole at an offset from the upper-left connector tab, then lines up the other holes from
		/// that hole in the same way RotateConnectorTabs lines up tabs. The offset rule is chosen
		/// from the rotation of the group's first type-5 object, not from the
		/// intRotation90DegreesTimes parameter.
		/// </summary>
		private void RotateDrillHoles90DegreesWithOffsetBetweenConnectorTabAndDrillHole(int intObjectGroupIndex, int intRotation90DegreesTimes, int intUpperLeftConnectorTabObjectIndex, int intUpperLeftDrillHoleObjectIndex, int intXOffset, int intYOffset)
		{

			int intConnectorTabObjectIndex = intUpperLeftConnectorTabObjectIndex;
			int intUpperLeftObjectIndex = intUpperLeftDrillHoleObjectIndex;
			

			int intObjectIndex = -1;

			// The type-5 query and the drill hole query share one buffer. The image index is
			// therefore read from position 0 before GetAllDrillHoleObjectsOfThisGroup replaces the
			// list.
			GetAllObjectsOfThisGroupAndObjectType(intObjectGroupIndex,5);

			int intLeftMostObjectIndex = mintObjectsOfAGroup[0];
			
			GetAllDrillHoleObjectsOfThisGroup(intObjectGroupIndex);

			// Rotation for image is 0
			if(mintObjectComponentRotation[intLeftMostObjectIndex] == 0)
			{
				// At step 0 the Y offset moves the hole left of the tab, and the hole's bottom is
				// aligned to the tab's bottom, raised by the X offset. Example: tab (200,300) with
				// Height 20, hole Height 10 and offsets x=5, y=8 give a hole at (192,305).
				mRectObject[intUpperLeftObjectIndex].X = mRectObject[intConnectorTabObjectIndex].X - intYOffset;
				mRectObject[intUpperLeftObjectIndex].Y = mRectObject[intConnectorTabObjectIndex].Y + mRectObject[intConnectorTabObjectIndex].Height 
					- intXOffset - mRectObject[intUpperLeftObjectIndex].Height;

			}
			// Rotation for image is 90
			else if(mintObjectComponentRotation[intLeftMostObjectIndex] == 1)
			{
				// At step 1 the offsets apply directly. The same tab (200,300) with x=5 and y=8
				// puts the hole at (205,292).
				mRectObject[intUpperLeftObjectIndex].X = mRectObject[intConnectorTabObjectIndex].X + intXOffset;
				mRectObject[intUpperLeftObjectIndex].Y = mRectObject[intConnectorTabObjectIndex].Y - intYOffset;
			}
			// Rotation for image is 180
			else if(mintObjectComponentRotation[intLeftMostObjectIndex] == 2)
			{
				// At step 2 the hole hangs below the tab and its right edge sits at the X offset.
				// With the same tab, Height 20, hole Width 10 and x=5, y=8, the hole lands at
				// (195,328).
				mRectObject[intUpperLeftObjectIndex].X = mRectObject[intConnectorTabObjectIndex].X + intXOffset - mRectObject[intUpperLeftObjectIndex].Width;
				mRectObject[intUpperLeftObjectIndex].Y = mRectObject[intConnectorTabObjectIndex].Y + mRectObject[intConnectorTabObjectIndex].Height + intYOffset;
			}
			// Rotation for image is 270
			else if(mintObjectComponentRotation[intLeftMostObjectIndex] == 3)
			{
				// At step 3 both edges are pulled back by the hole's size. A tab at (200,300) with
				// hole Width and Height 10 and offsets x=5, y=8 gives (182,295).
				mRectObject[intUpperLeftObjectIndex].X = mRectObject[intConnectorTabObjectIndex].X 
							- intYOffset - mRectObject[intUpperLeftObjectIndex].Width;
				mRectObject[intUpperLeftObjectIndex].Y = mRectObject[intConnectorTabObjectIndex].Y 
							+ intXOffset - mRectObject[intUpperLeftObjectIndex].Height;
			}

			// The loop reads each hole's own rotation value to choose its direction. The step is
			// the upper-left hole's width or height for right and down, and the moved hole's own
			// size for left and up.
			for(int i = 1; i < mintObjectsOfAGroupCount; i++)
			{
				intObjectIndex = mintObjectsOfAGroup[i];
				
				// 0 Rotation
				if(mintObjectComponentRotation[intObjectIndex] == 0)
				{
					mRectObject[intObjectIndex].X = mRectObject[intUpperLeftObjectIndex].X + mRectObject[intUpperLeftObjectIndex].Width * i;
					mRectObject[intObjectIndex].Y = mRectObject[intUpperLeftObjectIndex].Y;
				}
				// 90 Rotation
				else if(mintObjectComponentRotation[intObjectIndex] == 1)
				{
					mRectObject[intObjectIndex].X = mRectObject[intUpperLeftObjectIndex].X;
					mRectObject[intObjectIndex].Y = mRectObject[intUpperLeftObjectIndex].Y + mRectObject[intUpperLeftObjectIndex].Height * i;
				}
				// 180 Rotation
				else if(mintObjectComponentRotation[intObjectIndex] == 2)
				{
					mRectObject[intObjectIndex].X = mRectObject[intUpperLeftObjectIndex].X - mRectObject[intObjectIndex].Width * i;
					mRectObject[intObjectIndex].Y = mRectObject[intUpperLeftObjectIndex].Y;
				}
				// 270 Rotation
				else if(mintObjectComponentRotation[intObjectIndex] == 3)
				{
					mRectObject[intObjectIndex].X = mRectObject[intUpperLeftObjectIndex].X;
					mRectObject[intObjectIndex].Y = mRectObject[intUpperLeftObjectIndex].Y - mRectObject[intObjectIndex].Height * i;
				}
			}
		}

		/// <summary>
		/// Turns every object in a group a quarter turn about a pivot object. The pivot is the
		/// connector tab when that index is above -1; otherwise it is the given drill hole. The
		/// method returns without change if the group has no type-5 object. It does not change
		/// rotation values; it reads each object's current value from mintObjectComponentRotation.
		/// </summary>
		private void RotateDrillHoles90Degrees(int intObjectGroupIndex, int int1stConnectorInThisGroup, int int1stDrillHoleInThisGroup, 
			int intImageTo1stDrillHoleXOffset, int intImageTo1stDrillHoleYOffset)
		{


			int intConnectorTabObjectIndex = int1stConnectorInThisGroup;
			int intUpperLeftObjectIndex = int1stDrillHoleInThisGroup;
			
			int intObjectIndex = -1;
			int intImageObjectIndex = -1;

			if (intConnectorTabObjectIndex > -1)
			{
				intObjectIndex = intConnectorTabObjectIndex;
			}
			else
			{
				intObjectIndex = intUpperLeftObjectIndex;
			}

			int intNewHoleIndex = 0;

			int intWidth = -1;
			int intHeight = -1;

			GetAllObjectsOfThisGroupAndObjectType(intObjectGroupIndex, 5);

			if(mintObjectsOfAGroupCount == 0)
			{
				return;
			}
			intImageObjectIndex = mintObjectsOfAGroup[0];

			// Let's save off all the x and y offsets from the base object before we modify
			// their properties
			int[] intImageObjectToDrillHoleXOffset = new int[1000];
			int[] intImageObjectToDrillHoleYOffset = new int[1000];

			// This refill of the shared buffer happens after the image index was saved, so the
			// loops now visit every object of the group.
			GetAllObjectsOfThisGroup(intObjectGroupIndex);

			int intOffsetObjectIndex;
			
			// Calculate x and y offsets from the base object
			for(int i = 0; i < mintObjectsOfAGroupCount; i++)
			{
				intOffsetObjectIndex = mintObjectsOfAGroup[i];

				intImageObjectToDrillHoleXOffset[intOffsetObjectIndex] = mRectObject[intObjectIndex].X - mRectObject[intOffsetObjectIndex].X;
				intImageObjectToDrillHoleYOffset[intOffsetObjectIndex] = mRectObject[intObjectIndex].Y - mRectObject[intOffsetObjectIndex].Y;
			}

			// Now modify the position based on values previously calculated
			for(int i = 0; i < mintObjectsOfAGroupCount; i++)
			{
				intOffsetObjectIndex = mintObjectsOfAGroup[i];

				// 0 Degrees 
				if(mintObjectComponentRotation[intOffsetObjectIndex] == 0)
				{

					if(intOffsetObjectIndex == intImageObjectIndex)
					{
						
						// The image is placed using its Height in the X formula because its width
						// and height are swapped after the loop. Its new right edge therefore
						// lines up with the pivot's right edge plus the Y offset.
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width 
							- mRectObject[intOffsetObjectIndex].Height + intImageObjectToDrillHoleYOffset[intOffsetObjectIndex];
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
					else
					{
						// For an object that is not the image, every rotation branch applies the
						// same formula: newX = pivotX + pivotWidth + yOffset - objectWidth and
						// newY = pivotY - xOffset. Example: pivot (100,100) Width 10, object at
						// (130,100) Width 10 gives offsets (-30,0) and the object moves to
						// (100,130). The pivot's own offsets are zero, so it maps onto itself and
						// later objects still see its original coordinates.
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width 
							+ intImageObjectToDrillHoleYOffset[intOffsetObjectIndex]  - mRectObject[intOffsetObjectIndex].Width;
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
				}
				// 90 Degrees
				else if(mintObjectComponentRotation[intOffsetObjectIndex] == 1)
				{
					if(intOffsetObjectIndex == intImageObjectIndex)
					{
						// At step 1 the image's right edge is measured from the pivot's Height
						// instead of its Width. This is the only branch where the image formula
						// differs from the others.
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Height 
							+ intImageObjectToDrillHoleYOffset[intOffsetObjectIndex] - mRectObject[intOffsetObjectIndex].Height;
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
					else
					{
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width 
							+ intImageObjectToDrillHoleYOffset[intOffsetObjectIndex] - mRectObject[intOffsetObjectIndex].Width;
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
				}
				// 180 Degrees				
				else if(mintObjectComponentRotation[intOffsetObjectIndex] == 2)
				{
					if(intOffsetObjectIndex == intImageObjectIndex)
					{                     
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X 
							- mRectObject[intOffsetObjectIndex].Height + mRectObject[intObjectIndex].Width + intImageObjectToDrillHoleYOffset[intOffsetObjectIndex];
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
					else
					{
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width 
							+ intImageObjectToDrillHoleYOffset[intOffsetObjectIndex] - mRectObject[intOffsetObjectIndex].Width;
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
				}

				// 270 Degrees
				else if(mintObjectComponentRotation[intOffsetObjectIndex] == 3)
				{

					if(intOffsetObjectIndex == intImageObjectIndex)
					{
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width
							- mRectObject[intOffsetObjectIndex].Height + intImageObjectToDrillHoleYOffset[intOffsetObjectIndex];
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
					else
					{
						mRectObject[intOffsetObjectIndex].X = mRectObject[intObjectIndex].X + mRectObject[intObjectIndex].Width 
							+ intImageObjectToDrillHoleYOffset[intOffsetObjectIndex] - mRectObject[intOffsetObjectIndex].Width;
						mRectObject[intOffsetObjectIndex].Y = mRectObject[intObjectIndex].Y - intImageObjectToDrillHoleXOffset[intOffsetObjectIndex];
					}
				}
				// Matrix indexes are recomputed for everything except type-5 objects. Type-1
				// objects whose index is -1 are also skipped, so they stay off the matrix.
				if(mintObjectType[intOffsetObjectIndex] != 5)
				{
					if(!((mintObjectType[intOffsetObjectIndex] == 1) && (mintDrillHoleMatrixIndex[intOffsetObjectIndex] == -1)))
					{
					
					// The lookup uses the object's centre. Example: an object at (70,100) with
					// size 10×10 is looked up at (75,105), which keeps it in the same cell even if
					// its corner lands on a cell border.
					int intOffsetX = mRectObject[intOffsetObjectIndex].X + mRectObject[intOffsetObjectIndex].Width/2;
					int intOffsetY = mRectObject[intOffsetObjectIndex].Y + mRectObject[intOffsetObjectIndex].Height/2;

					intNewHoleIndex = GetMatrixHoleIndex(intOffsetX, intOffsetY);
					mintDrillHoleMatrixIndex[intOffsetObjectIndex] = intNewHoleIndex;
						   // The line start and end indexes are set to the same hole as the
						   // object's drill hole index, so all three stay equal after a rotation.
						   mintBegLineMatrixHoleIndex[intOffsetObjectIndex] = intNewHoleIndex;
						   mintEndLineMatrixHoleIndex[intOffsetObjectIndex] = intNewHoleIndex;
						}
				}
			}
			// Swapping the image's width and height completes the quarter turn. This must come
			// after the loop, because the image formulas above already assume the swapped size.
			intWidth = mRectObject[intImageObjectIndex].Width;
			intHeight = mRectObject[intImageObjectIndex].Height;
			mRectObject[intImageObjectIndex].Width = intHeight;
			mRectObject[intImageObjectIndex].Height = intWidth;
		}
	}
}
