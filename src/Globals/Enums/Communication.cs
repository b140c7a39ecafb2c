/*
 * Port roles, including Modbus master and slave in RTU, ASCII and TCP forms. InvalidPort lies
 * between the serial and TCP entries.
 */
namespace DataFileManager.Globals.Enums
{
    public enum Communication
    {
        Maintenance,
        User,
        Modem,
        DataLinkMaster,
        DataLinkSlave,
        ModbusRTUSlave,
        ModbusASCIISlave,
        ModbusRTUMaster,
        ModbusASCIIMaster,
        InvalidPort,
        ModbusTCPMaster,
        ModbusTCPSlave,
        USB
    }
}
