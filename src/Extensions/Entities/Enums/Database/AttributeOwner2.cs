/*
 * Second flag set of attribute owners, in which bits 2^0 through 2^18 each belong to one member,
 * so values combine by OR as in AttributeOwner. Its numbers overlap that enum's: 1 means Module
 * here but Symbol there, so a raw int is meaningful only together with the enum it came from.
 */
using System;

namespace E3series.Simplify.Extensions.Entities.Enums.Database
{
    /// <summary>
    /// Перечисление для объектов относящихся к таблице ATTRIBUTE2
    /// </summary>
    [Flags]
    public enum AttributeOwner2 : int
    {        
        /// <summary>
        /// Zero means no owner; HasFlag(None) is true for any value, so test for None by equality.
        /// </summary>
        None = 0,

        /// <summary>
        /// Module | StructureNode = 3, and (value &amp; StructureNode) != 0 tests the second bit.
        /// </summary>
        [System.ComponentModel.Description("Модуль")]
        Module = 1,

        [System.ComponentModel.Description("Раздел структурного дерева")]
        StructureNode = 2,

        [System.ComponentModel.Description("Рукав/Труба")]
        HoseTube = 4,

        [System.ComponentModel.Description("Конец Рукава/Трубы")]
        HoseTubeEnd = 8,

        [System.ComponentModel.Description("Тип Рукава/Трубы")]
        HoseTubeType = 16,

        [System.ComponentModel.Description("Тип конца Рукава/Трубы")]
        HoseTubeTypeEnd = 32,

        [System.ComponentModel.Description("Внутреннее покрытие Рукава/Трубы")]
        HoseTubeInside = 64,

        [System.ComponentModel.Description("Конец внутреннего покрытия Рукава/Трубы")]
        HoseTubeInsideEnd = 128,

        [System.ComponentModel.Description("Тип внутреннего покрытия Рукава/Трубы")]
        HoseTubeInsideType = 256,

        [System.ComponentModel.Description("Тип конца внутреннего покрытия Рукава/Трубы")]
        HoseTubeInsideTypeEnd = 512,

        [System.ComponentModel.Description("Группа")]
        Group = 1024,
                
        [System.ComponentModel.Description("Объект функциональной схемы")]
        FunctionalUnit = 2048,

        [System.ComponentModel.Description("Класс цепей")]
        SignalClass = 4096,

        [System.ComponentModel.Description("Варианты/Опции")]
        VariantsOptions = 8192,
        
        [System.ComponentModel.Description("Размер")]
        Dimension = 16384,

        [System.ComponentModel.Description("Графика")]
        Graph = 32768,

        [System.ComponentModel.Description("Надпись")]
        Text = 65536,

        [System.ComponentModel.Description("Узел цепи")]
        NetNode = 131072,

        /// <summary>
        /// This is the highest bit, 2^18; the OR of every member gives 2^19 − 1 = 524287.
        /// </summary>
        [System.ComponentModel.Description("Порт на функциональной схеме")]
        FunctionalPort = 262144
    }
}
