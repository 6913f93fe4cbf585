// Stand-in for the Excel 2000 type library wrappers (excel9.olb) that MFC ClassWizard generated as
// COleDispatchDriver subclasses in the native half of XLSExport. Decompiled C++/CLI code only passes them
// by pointer, so they are opaque here.

internal struct AddIn {
}

internal struct AddIns {
}

internal struct Adjustments {
}

internal struct AppEvents {
}

internal struct Arc {
}

internal struct Arcs {
}

internal struct Areas {
}

internal struct AutoCorrect {
}

internal struct AutoFilter {
}

internal struct Axes {
}

internal struct Axis {
}

internal struct AxisTitle {
}

internal struct Border {
}

internal struct Borders {
}

internal struct Button {
}

internal struct Buttons {
}

internal struct CalculatedFields {
}

internal struct CalculatedItems {
}

internal struct CalloutFormat {
}

internal struct Characters {
}

internal struct ChartArea {
}

internal struct ChartColorFormat {
}

internal struct ChartEvents {
}

internal struct ChartFillFormat {
}

internal struct ChartGroup {
}

internal struct ChartGroups {
}

internal struct ChartObject {
}

internal struct ChartObjects {
}

internal struct ChartTitle {
}

internal struct Charts {
}

internal struct CheckBox {
}

internal struct CheckBoxes {
}

internal struct ColorFormat {
}

internal struct Comment {
}

internal struct Comments {
}

internal struct ConnectorFormat {
}

internal struct ControlFormat {
}

internal struct Corners {
}

internal struct CubeField {
}

internal struct CubeFields {
}

internal struct CustomView {
}

internal struct CustomViews {
}

internal struct DataLabel {
}

internal struct DataLabels {
}

internal struct DataTable {
}

internal struct DefaultWebOptions {
}

internal struct Dialog {
}

internal struct DialogFrame {
}

internal struct DialogSheet {
}

internal struct DialogSheets {
}

internal struct Dialogs {
}

internal struct DisplayUnitLabel {
}

internal struct DocEvents {
}

internal struct DownBars {
}

internal struct Drawing {
}

internal struct DrawingObjects {
}

internal struct Drawings {
}

internal struct DropDown {
}

internal struct DropDowns {
}

internal struct DropLines {
}

internal struct EditBox {
}

internal struct EditBoxes {
}

internal struct ErrorBars {
}

internal struct FillFormat {
}

internal struct Filter {
}

internal struct Filters {
}

internal struct Floor {
}

internal struct Font {
}

internal struct FormatCondition {
}

internal struct FormatConditions {
}

internal struct FreeformBuilder {
}

internal struct Gridlines {
}

internal struct GroupBox {
}

internal struct GroupBoxes {
}

internal struct GroupObject {
}

internal struct GroupObjects {
}

internal struct GroupShapes {
}

internal struct HPageBreak {
}

internal struct HPageBreaks {
}

internal struct HiLoLines {
}

internal struct Hyperlink {
}

internal struct Hyperlinks {
}

internal struct Interior {
}

internal struct Label {
}

internal struct Labels {
}

internal struct LeaderLines {
}

internal struct Legend {
}

internal struct LegendEntries {
}

internal struct LegendEntry {
}

internal struct LegendKey {
}

internal struct Line {
}

internal struct LineFormat {
}

internal struct Lines {
}

internal struct LinkFormat {
}

internal struct ListBox {
}

internal struct ListBoxes {
}

internal struct Mailer {
}

internal struct Menu {
}

internal struct MenuBar {
}

internal struct MenuBars {
}

internal struct MenuItem {
}

internal struct MenuItems {
}

internal struct Menus {
}

internal struct Module {
}

internal struct Modules {
}

internal struct Name {
}

internal struct Names {
}

internal struct ODBCError {
}

internal struct ODBCErrors {
}

internal struct OLEDBError {
}

internal struct OLEDBErrors {
}

internal struct OLEFormat {
}

internal struct OLEObjectEvents {
}

internal struct OLEObjects {
}

internal struct OptionButton {
}

internal struct OptionButtons {
}

internal struct Outline {
}

internal struct Oval {
}

internal struct Ovals {
}

internal struct PageSetup {
}

internal struct Pane {
}

internal struct Panes {
}

internal struct Parameter {
}

internal struct Parameters {
}

internal struct Phonetic {
}

internal struct Phonetics {
}

internal struct Picture {
}

internal struct PictureFormat {
}

internal struct Pictures {
}

internal struct PivotCache {
}

internal struct PivotCaches {
}

internal struct PivotField {
}

internal struct PivotFields {
}

internal struct PivotFormula {
}

internal struct PivotFormulas {
}

internal struct PivotItem {
}

internal struct PivotItems {
}

internal struct PivotLayout {
}

internal struct PivotTable {
}

internal struct PivotTables {
}

internal struct PlotArea {
}

internal struct Point {
}

internal struct Points {
}

internal struct PublishObject {
}

internal struct PublishObjects {
}

internal struct QueryTables {
}

internal struct Range {
}

internal struct RecentFile {
}

internal struct RecentFiles {
}

internal struct Rectangle {
}

internal struct Rectangles {
}

internal struct RefreshEvents {
}

internal struct RoutingSlip {
}

internal struct Scenario {
}

internal struct Scenarios {
}

internal struct ScrollBar {
}

internal struct ScrollBars {
}

internal struct Series {
}

internal struct SeriesCollection {
}

internal struct SeriesLines {
}

internal struct ShadowFormat {
}

internal struct Shape {
}

internal struct ShapeNode {
}

internal struct ShapeNodes {
}

internal struct ShapeRange {
}

internal struct Shapes {
}

internal struct Sheets {
}

internal struct SoundNote {
}

internal struct Spinner {
}

internal struct Spinners {
}

internal struct Style {
}

internal struct Styles {
}

internal struct TextBox {
}

internal struct TextBoxes {
}

internal struct TextEffectFormat {
}

internal struct TextFrame {
}

internal struct ThreeDFormat {
}

internal struct TickLabels {
}

internal struct Toolbar {
}

internal struct ToolbarButton {
}

internal struct ToolbarButtons {
}

internal struct Toolbars {
}

internal struct TreeviewControl {
}

internal struct Trendline {
}

internal struct Trendlines {
}

internal struct UpBars {
}

internal struct VPageBreak {
}

internal struct VPageBreaks {
}

internal struct Validation {
}

internal struct Walls {
}

internal struct WebOptions {
}

internal struct Window {
}

internal struct Windows {
}

internal struct WorkbookEvents {
}

internal struct Workbooks {
}

internal struct WorksheetFunction {
}

internal struct Worksheets {
}

internal struct _Application {
}

internal struct _Chart {
}

internal struct _Global {
}

internal struct _OLEObject {
}

internal struct _QueryTable {
}

internal struct _Workbook {
}

internal struct _Worksheet {
}
