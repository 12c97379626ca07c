using System;
using System.Linq;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Holds the function assigned to each of the 80 mappable digital outputs as plain ints. The
    /// OutputNNAssociation properties carry the live values and are written to the settings file.
    /// The OutputNNAssociationDefault properties keep a snapshot and are excluded from it. Output N
    /// pairs with controller register 1499 + N, so Output01 is 1500 and Output80 is 1579.
    /// </summary>
    public class MappableDigitalOutputAssignment
    {
        
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild this object from the
        /// settings file. Keep this one if other constructors are added.
        /// </summary>
        public MappableDigitalOutputAssignment()
        {

        }

        /// <summary>
        /// Loaded from controller register 1500. XmlSerializer uses each property name as the XML
        /// element name, so renaming any OutputNNAssociation property changes the settings file
        /// format. Files saved under the old name would then no longer load into it.
        /// </summary>
        public int Output01Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1501.
        /// </summary>
        public int Output02Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1502.
        /// </summary>
        public int Output03Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1503.
        /// </summary>
        public int Output04Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1504.
        /// </summary>
        public int Output05Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1505.
        /// </summary>
        public int Output06Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1506.
        /// </summary>
        public int Output07Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1507.
        /// </summary>
        public int Output08Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1508.
        /// </summary>
        public int Output09Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1509.
        /// </summary>
        public int Output10Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1510.
        /// </summary>
        public int Output11Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1511.
        /// </summary>
        public int Output12Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1512.
        /// </summary>
        public int Output13Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1513.
        /// </summary>
        public int Output14Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1514.
        /// </summary>
        public int Output15Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1515.
        /// </summary>
        public int Output16Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1516.
        /// </summary>
        public int Output17Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1517.
        /// </summary>
        public int Output18Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1518.
        /// </summary>
        public int Output19Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1519.
        /// </summary>
        public int Output20Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1520.
        /// </summary>
        public int Output21Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1521.
        /// </summary>
        public int Output22Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1522.
        /// </summary>
        public int Output23Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1523.
        /// </summary>
        public int Output24Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1524.
        /// </summary>
        public int Output25Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1525.
        /// </summary>
        public int Output26Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1526.
        /// </summary>
        public int Output27Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1527.
        /// </summary>
        public int Output28Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1528.
        /// </summary>
        public int Output29Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1529.
        /// </summary>
        public int Output30Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1530.
        /// </summary>
        public int Output31Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1531.
        /// </summary>
        public int Output32Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1532.
        /// </summary>
        public int Output33Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1533.
        /// </summary>
        public int Output34Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1534.
        /// </summary>
        public int Output35Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1535.
        /// </summary>
        public int Output36Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1536.
        /// </summary>
        public int Output37Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1537.
        /// </summary>
        public int Output38Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1538.
        /// </summary>
        public int Output39Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1539.
        /// </summary>
        public int Output40Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1540.
        /// </summary>
        public int Output41Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1541.
        /// </summary>
        public int Output42Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1542.
        /// </summary>
        public int Output43Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1543.
        /// </summary>
        public int Output44Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1544.
        /// </summary>
        public int Output45Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1545.
        /// </summary>
        public int Output46Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1546.
        /// </summary>
        public int Output47Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1547.
        /// </summary>
        public int Output48Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1548.
        /// </summary>
        public int Output49Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1549.
        /// </summary>
        public int Output50Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1550.
        /// </summary>
        public int Output51Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1551.
        /// </summary>
        public int Output52Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1552.
        /// </summary>
        public int Output53Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1553.
        /// </summary>
        public int Output54Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1554.
        /// </summary>
        public int Output55Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1555.
        /// </summary>
        public int Output56Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1556.
        /// </summary>
        public int Output57Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1557.
        /// </summary>
        public int Output58Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1558.
        /// </summary>
        public int Output59Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1559.
        /// </summary>
        public int Output60Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1560.
        /// </summary>
        public int Output61Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1561.
        /// </summary>
        public int Output62Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1562.
        /// </summary>
        public int Output63Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1563.
        /// </summary>
        public int Output64Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1564.
        /// </summary>
        public int Output65Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1565.
        /// </summary>
        public int Output66Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1566.
        /// </summary>
        public int Output67Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1567.
        /// </summary>
        public int Output68Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1568.
        /// </summary>
        public int Output69Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1569.
        /// </summary>
        public int Output70Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1570.
        /// </summary>
        public int Output71Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1571.
        /// </summary>
        public int Output72Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1572.
        /// </summary>
        public int Output73Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1573.
        /// </summary>
        public int Output74Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1574.
        /// </summary>
        public int Output75Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1575.
        /// </summary>
        public int Output76Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1576.
        /// </summary>
        public int Output77Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1577.
        /// </summary>
        public int Output78Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1578.
        /// </summary>
        public int Output79Association
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from controller register 1579, the last of the 80-register block.
        /// </summary>
        public int Output80Association
        {
            get;
            set;
        }

        /// <summary>
        /// XmlIgnore keeps every default out of the settings file in both directions. After an
        /// object is read back from the file, all 80 defaults are 0 until CopyValuesToDefaults
        /// runs. Only CopyValuesToDefaults fills them.
        /// </summary>
        [XmlIgnore]
        public int Output01AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output02AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output03AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output04AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output05AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output06AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output07AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output08AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output09AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output10AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output11AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output12AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output13AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output14AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output15AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output16AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output17AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output18AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output19AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output20AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output21AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output22AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output23AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output24AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output25AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output26AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output27AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output28AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output29AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output30AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output31AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output32AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output33AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output34AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output35AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output36AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output37AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output38AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output39AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output40AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output41AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output42AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output43AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output44AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output45AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output46AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output47AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output48AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output49AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output50AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output51AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output52AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output53AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output54AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output55AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output56AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output57AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output58AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output59AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output60AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output61AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output62AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output63AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output64AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output65AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output66AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output67AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output68AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output69AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output70AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output71AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output72AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output73AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output74AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output75AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output76AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output77AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output78AssociationDefault
        {
            get;
            set;
        }

        [XmlIgnore]
        public int Output79AssociationDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Last default, paired with Output80Association. Adding an output needs a live property, a
        /// default, a register read and a copy line kept in step.
        /// </summary>
        [XmlIgnore]
        public int Output80AssociationDefault
        {
            get;
            set;
        }

        /// <summary>
        /// Reads registers 1500 through 1579 in ascending order, one read per output, and stores
        /// register 1499 + N into OutputNNAssociation. For example, register 1537 goes to Output38.
        /// Each ushort widens to int without loss, so the stored values range from 0 to 65535. The
        /// values are written to the object reached through
        /// SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.
        /// This instance changes only if it is that object. The defaults are left untouched.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {

            // Any exception ends the sequence with nothing reported to the caller. Outputs read
            // before the failing register hold their new values, and those after it keep what they
            // had. The caller cannot tell a partial load from a full one.
            try
            {
                // Initialize the register address
                ushort RegisterToRead = 1500;

                // Read the value from the deragger
                ushort RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output01Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1501;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output02Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1502;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output03Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1503;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output04Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1504;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output05Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1505;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output06Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1506;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output07Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1507;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output08Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1508;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output09Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1509;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output10Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1510;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output11Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1511;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output12Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1512;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output13Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1513;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output14Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1514;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output15Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1515;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output16Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1516;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output17Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1517;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output18Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1518;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output19Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1519;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output20Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1520;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output21Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1521;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output22Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1522;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output23Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1523;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output24Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1524;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output25Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1525;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output26Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1526;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output27Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1527;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output28Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1528;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output29Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1529;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output30Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1530;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output31Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1531;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output32Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1532;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output33Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1533;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output34Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1534;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output35Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1535;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output36Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1536;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output37Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1537;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output38Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1538;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output39Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1539;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output40Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1540;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output41Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1541;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output42Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1542;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output43Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1543;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output44Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1544;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output45Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1545;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output46Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1546;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output47Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1547;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output48Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1548;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output49Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1549;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output50Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1550;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output51Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1551;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output52Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1552;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output53Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1553;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output54Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1554;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output55Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1555;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output56Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1556;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output57Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1557;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output58Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1558;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output59Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1559;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output60Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1560;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output61Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1561;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output62Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1562;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output63Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1563;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output64Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1564;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output65Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1565;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output66Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1566;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output67Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1567;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output68Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1568;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output69Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1569;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output70Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1570;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output71Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1571;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output72Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1572;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output73Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1573;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output74Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1574;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output75Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1575;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output76Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1576;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output77Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1577;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output78Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1578;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output79Association = RegisterValue;


                // Initialize the register address
                RegisterToRead = 1579;

                // Read the value from the deragger
                RegisterValue = SessionData.GetRegisterValue(RegisterToRead);

                // Store the value read
                SessionData.DeraggerSetting.DigitalAssignmentSettings.MappableDigitalOutputAssignment.Output80Association = RegisterValue;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Snapshots the 80 live values of this instance into the defaults. The defaults match the
        /// controller only if these live values were loaded from it beforehand. A later call
        /// overwrites the earlier snapshot, and the live values are never changed.
        /// </summary>
        public void CopyValuesToDefaults()
        {

            try
            {
                // Each default takes the live value with the same output number. A mismatched pair
                // here would go unnoticed because the defaults are never saved.
                Output01AssociationDefault = Output01Association;

                Output02AssociationDefault = Output02Association;

                Output03AssociationDefault = Output03Association;

                Output04AssociationDefault = Output04Association;

                Output05AssociationDefault = Output05Association;

                Output06AssociationDefault = Output06Association;

                Output07AssociationDefault = Output07Association;

                Output08AssociationDefault = Output08Association;

                Output09AssociationDefault = Output09Association;

                Output10AssociationDefault = Output10Association;

                Output11AssociationDefault = Output11Association;

                Output12AssociationDefault = Output12Association;

                Output13AssociationDefault = Output13Association;

                Output14AssociationDefault = Output14Association;

                Output15AssociationDefault = Output15Association;

                Output16AssociationDefault = Output16Association;

                Output17AssociationDefault = Output17Association;

                Output18AssociationDefault = Output18Association;

                Output19AssociationDefault = Output19Association;

                Output20AssociationDefault = Output20Association;

                Output21AssociationDefault = Output21Association;

                Output22AssociationDefault = Output22Association;

                Output23AssociationDefault = Output23Association;

                Output24AssociationDefault = Output24Association;

                Output25AssociationDefault = Output25Association;

                Output26AssociationDefault = Output26Association;

                Output27AssociationDefault = Output27Association;

                Output28AssociationDefault = Output28Association;

                Output29AssociationDefault = Output29Association;

                Output30AssociationDefault = Output30Association;

                Output31AssociationDefault = Output31Association;

                Output32AssociationDefault = Output32Association;

                Output33AssociationDefault = Output33Association;

                Output34AssociationDefault = Output34Association;

                Output35AssociationDefault = Output35Association;

                Output36AssociationDefault = Output36Association;

                Output37AssociationDefault = Output37Association;

                Output38AssociationDefault = Output38Association;

                Output39AssociationDefault = Output39Association;

                Output40AssociationDefault = Output40Association;

                Output41AssociationDefault = Output41Association;

                Output42AssociationDefault = Output42Association;

                Output43AssociationDefault = Output43Association;

                Output44AssociationDefault = Output44Association;

                Output45AssociationDefault = Output45Association;

                Output46AssociationDefault = Output46Association;

                Output47AssociationDefault = Output47Association;

                Output48AssociationDefault = Output48Association;

                Output49AssociationDefault = Output49Association;

                Output50AssociationDefault = Output50Association;

                Output51AssociationDefault = Output51Association;

                Output52AssociationDefault = Output52Association;

                Output53AssociationDefault = Output53Association;

                Output54AssociationDefault = Output54Association;

                Output55AssociationDefault = Output55Association;

                Output56AssociationDefault = Output56Association;

                Output57AssociationDefault = Output57Association;

                Output58AssociationDefault = Output58Association;

                Output59AssociationDefault = Output59Association;

                Output60AssociationDefault = Output60Association;

                Output61AssociationDefault = Output61Association;

                Output62AssociationDefault = Output62Association;

                Output63AssociationDefault = Output63Association;

                Output64AssociationDefault = Output64Association;

                Output65AssociationDefault = Output65Association;

                Output66AssociationDefault = Output66Association;

                Output67AssociationDefault = Output67Association;

                Output68AssociationDefault = Output68Association;

                Output69AssociationDefault = Output69Association;

                Output70AssociationDefault = Output70Association;

                Output71AssociationDefault = Output71Association;

                Output72AssociationDefault = Output72Association;

                Output73AssociationDefault = Output73Association;

                Output74AssociationDefault = Output74Association;

                Output75AssociationDefault = Output75Association;

                Output76AssociationDefault = Output76Association;

                Output77AssociationDefault = Output77Association;

                Output78AssociationDefault = Output78Association;

                Output79AssociationDefault = Output79Association;

                Output80AssociationDefault = Output80Association;
            }
            catch (Exception)
            {
            }

        }
    }
}
