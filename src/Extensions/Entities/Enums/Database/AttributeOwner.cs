/*
 * Flag set naming the kinds of object an attribute can belong to. Each member is its own power of
 * two, so kinds combine with bitwise OR and are tested with &. Each Description attribute holds
 * the member's Russian display name, which can be read through System.ComponentModel reflection.
 */
using System;

namespace E3series.Simplify.Extensions.Entities.Enums.Database
{
    /// <summary>
    /// Перечисление для извлечения границ атрибута
    /// </summary>
    [Flags]
    public enum AttributeOwner : int
    {
        /// <summary>
        /// Не определен
        /// </summary>
        None = 0,

        /// <summary>
        /// Combined values add distinct bits: Symbol | Cable | CableCore = 7, and (value &amp;
        /// Cable) != 0 tests for Cable.
        /// </summary>
        [System.ComponentModel.Description("Символ")]
        Symbol = 1,

        [System.ComponentModel.Description("Кабель")]
        Cable = 2,

        [System.ComponentModel.Description("Жила кабеля")]
        CableCore = 4,

        [System.ComponentModel.Description("Адресный конец кабеля")]
        CableEnd = 8,

        [System.ComponentModel.Description("Адресный конец жилы кабеля")]
        CableCoreEnd = 16,

        [System.ComponentModel.Description("Изделие в БД")]
        Component = 32,

        [System.ComponentModel.Description("Вывод изделия в БД")]
        ComponentPin = 64,

        [System.ComponentModel.Description("Соединитель")]
        Connector = 128,

        [System.ComponentModel.Description("Вывод соединителя")]
        ConnectorPin = 256,

        [System.ComponentModel.Description("Блочный соединитель")]
        BlockConnector = 512,

        [System.ComponentModel.Description("Вывод блока")]
        BlockPin = 1024,

        [System.ComponentModel.Description("Изделие в проекте")]
        Device = 2048,

        [System.ComponentModel.Description("Вывод изделия в проекте")]
        DevicePin = 4096,

        [System.ComponentModel.Description("Имя цепи")]
        Signal = 8192,

        [System.ComponentModel.Description("Проект")]
        Project = 16384,

        /// <summary>
        /// The values jump from 16384 to 65536, so no member takes 32768 and that bit has no name
        /// in this enum.
        /// </summary>
        [System.ComponentModel.Description("Блок как изделие")]
        BlockDevice = 65536,

        [System.ComponentModel.Description("Тип кабеля")]
        CableType = 131072,

        [System.ComponentModel.Description("Тип жилы")]
        CoreType = 262144,

        [System.ComponentModel.Description("Тип адресного конца кабеля")]
        CableTypeEnd = 524288,

        [System.ComponentModel.Description("Тип адресного конца жилы кабеля")]
        CoreTypeEnd = 1048576,

        [System.ComponentModel.Description("Связка")]
        Bundle = 2097152,

        [System.ComponentModel.Description("Символ в БД")]
        DatabaseSymbol = 4194304,

        [System.ComponentModel.Description("Цепь")]
        Net = 8388608,

        [System.ComponentModel.Description("Участок цепи")]
        NetSegment = 16777216,

        [System.ComponentModel.Description("Лист")]
        Sheet = 33554432,

        /// <summary>
        /// Sheet is 2^25 and SheetDatabase is 2^28, so bits 2^26 and 2^27 have no member.
        /// </summary>
        [System.ComponentModel.Description("Лист в БД")]
        SheetDatabase = 268435456,

        [System.ComponentModel.Description("Модель")]
        Model = 536870912,

        /// <summary>
        /// int.MinValue is the sign bit 0x80000000, so any combination that includes it is
        /// negative; for example, FieldSymbol | Symbol gives -2147483647.
        /// </summary>
        [System.ComponentModel.Description("Символ области")]
        FieldSymbol = int.MinValue
    }
}
