"""Every database job, through the SQL Server stand-in, each test bringing its own rows."""
import math

from conftest import get_json, query_rows, request, rows


def stored_query():
    """Query 1 reads SiteData's t_TurbDataGeneric on this machine."""
    rows("WindFramSystem", "DataOrigin", dict(Id=1, Name="site", Type=1, HostAddress="localhost", Port=1433,
                                              DataBaseName="SiteData", UserName="sa", Password="sa",
                                              CreatDate="2019-11-01", Creator=1))
    rows("WindFramSystem", "Data_Query", dict(Id=1, QueryName="all", DataOriginId=1,
                                              QueryStatements="SELECT * FROM t_TurbDataGeneric WHERE 1=1"))


def turbine_data(*records):
    """Records of (turbine, time, wind speed, active power)."""
    rows("SiteData", "t_TurbDataGeneric", *[dict(NodeID=n, TStampOfMidPoint=t, WindSpeed=x, ActivePower=y)
                                           for n, t, x, y in records])


def cubic(x):
    return 0.5 * x ** 3 - 2 * x + 1


def test_power_curve_is_stored_with_its_details():
    rows("WindFramSystem", "Data_PowerCurveDetail")
    rows("WindFramSystem", "Data_PowerCurve", dict(Id=1, PowerName="old", Creator="x"))

    status, _ = request("GET", "api/PowerCurve/Create?powerCurve.PowerName=GW121&powerCurve.Creator=li"
                               "&powerCurveDetails[0].StartSpeed=3&powerCurveDetails[0].EndSpeed=4&powerCurveDetails[0].PowerCurve=100"
                               "&powerCurveDetails[1].StartSpeed=4&powerCurveDetails[1].EndSpeed=5&powerCurveDetails[1].PowerCurve=250")

    assert status == 204
    assert query_rows("WindFramSystem", "SELECT Id, PowerName, Creator FROM Data_PowerCurve") == [(1, "old", "x"), (2, "GW121", "li")]
    assert query_rows("WindFramSystem", "SELECT PowerCurveId, StartSpeed, EndSpeed, PowerCurve FROM Data_PowerCurveDetail") == [
        (2, "3", "4", "100"), (2, "4", "5", "250")]


def test_power_curves_are_listed():
    rows("WindFramSystem", "Data_PowerCurve", dict(Id=1, PowerName="A", Creator="li", CreationTime="2019-11-05"),
         dict(Id=2, PowerName="B", Creator="wang"))

    for method in ("POST", "GET"):
        assert get_json("api/PowerCurve/Get", method) == [
            {"Id": 1, "PowerName": "A", "Creator": "li", "CreationTime": "2019-11-05T00:00:00"},
            {"Id": 2, "PowerName": "B", "Creator": "wang", "CreationTime": None}]


def test_latest_oil_data_comes_with_its_readings():
    rows("YouPin", "YP_Info")
    rows("YouPin", "YP_Data", dict(DataId=1, ReceiveTime="2019-11-01 10:00:00", ReceiveState=1),
         dict(DataId=2, ReceiveTime="2019-11-02 10:00:00", ReceiveState=0))
    rows("YouPin", "YP_Info", dict(InfoId=1, DataId=1, TurbineId=1, AgingData=0.1),
         dict(InfoId=2, DataId=2, TurbineId=1, AgingData=0.5, Temperature=40.0),
         dict(InfoId=3, DataId=2, TurbineId=2, WaterData=0.02, WaterLevelId=1))

    data = get_json("api/YouPin/Get?tancheId=1")

    assert (data["DataId"], data["ReceiveTime"], data["ReceiveState"]) == (2, "2019-11-02T10:00:00", False)
    assert [(i["InfoId"], i["AgingData"], i["Temperature"], i["WaterData"], i["WaterLevelId"]) for i in data["YP_Info"]] == [
        (2, 0.5, 40.0, None, None), (3, None, None, 0.02, 1)]


def gas_data(records, gases, concentrations, warnings):
    for table in ("YSP_WarningCurrent", "YSP_WarningType", "YSP_Concn"):
        rows("YouSePu", table)
    rows("YouSePu", "YSP_Data", *[dict(DataID=i, ReceiveTime=t) for i, t in records])
    rows("YouSePu", "YSP_Gas", *[dict(GasID=i, GasZh=name, GasEn=name) for i, name in gases])
    rows("YouSePu", "YSP_Concn", *[dict(DataId=d, DeviceId=1, GasId=g, Concn=c) for d, g, c in concentrations])
    rows("YouSePu", "YSP_WarningType", *[dict(WarningTypeId=g, WarningTypeName=f"{g} high", GasID=g) for g, _ in warnings])
    rows("YouSePu", "YSP_WarningCurrent", *[dict(WarningTypeId=g, DeviceId=1, WarningState=s) for g, s in warnings])


def test_latest_gas_data_gives_one_row_per_gas():
    gas_data(records=[(1, "2019-11-01 10:00:00"), (2, "2019-11-02 10:00:00")], gases=[(1, "H2"), (2, "CO")],
             concentrations=[(1, 1, 3.0), (2, 1, 12.5), (2, 2, 7.0)], warnings=[(1, 1), (2, 0)])

    for path in ("api/YouSePu/Get?deviceid=1", "api/YouSePu/Get"):
        result = get_json(path)
        assert [(r["YSP_Data"]["DataID"], r["YSP_Gas"]["GasEn"], r["Conn"], r["WarningStatus"]) for r in result] == [
            (2, "H2", 12.5, True), (2, "CO", 7.0, False)]


def test_gas_without_concentration_or_warning_state():
    gas_data(records=[(1, "2019-11-01 10:00:00"), (2, "2019-11-02 10:00:00")], gases=[(1, "H2"), (2, "CO"), (3, "CH4")],
             concentrations=[(1, 3, 99.0), (2, 1, None), (2, 2, 7.0)], warnings=[(1, 1), (2, None), (3, 1)])

    result = get_json("api/YouSePu/Get?deviceid=1")

    # CH4's only concentration belongs to an older record; H2's is null; CO's warning state is null.
    assert [(r["YSP_Gas"]["GasEn"], r["Conn"], r["WarningStatus"]) for r in result] == [
        ("H2", 0.0, True), ("CO", 7.0, False), ("CH4", 0.0, True)]


def test_months_of_a_query_run_from_the_first_to_the_last_row():
    stored_query()
    turbine_data((1, "2019-12-10 00:10:00", 1, 1), (1, "2019-11-20 10:00:00", 1, 1), (2, "2020-01-05 08:00:00", 1, 1))

    assert get_json("api/FitRelation/GetDataTime?queryId=1") == ["2019-11", "2019-12", "2020-01"]


def test_fit_for_one_turbine_follows_points_on_a_polynomial():
    stored_query()
    turbine_data(*[(1, f"2019-11-{d:02d} 10:00:00", d / 4, cubic(d / 4)) for d in range(1, 21)],
                 (2, "2019-11-05 11:00:00", 3.0, 100.0))

    result = get_json("api/FitRelation/GetFitData?queryId=1&title=t&x_param=WindSpeed&y_param=ActivePower&turbineId=1")

    assert [(p["X_Data"], p["Y_Data"]) for p in result["points"]] == [(d / 4, cubic(d / 4)) for d in range(1, 21)]
    assert [p["X_Data"] for p in result["fitting"]] == [d / 4 for d in range(1, 21)]
    for p in result["fitting"]:
        assert math.isclose(p["Y_Data"], cubic(p["X_Data"]), abs_tol=1e-6)


def test_fits_by_month_take_each_month_listed():
    # Each month from midnight on its first day to ten to midnight on its last.
    days = {m: (*range(1, 8), last) for m, last in ((10, 31), (11, 30), (12, 31))}
    stored_query()
    turbine_data(*[(1, f"2019-{m}-{d:02d} {'00:00:00' if d == 1 else '23:50:00'}", d, m * d) for m in days for d in days[m]],
                 (2, "2019-11-03 10:00:00", 3, 500))

    result = get_json("api/FitRelation/GetMultiTimeData?queryId=1&x_param=WindSpeed&y_param=ActivePower"
                      "&timeList=2019-11,2019-12&turbineId=1")

    assert sorted(result) == ["2019-11", "2019-12"]
    for month, factor in (("2019-11", 11), ("2019-12", 12)):
        assert [(p["X_Data"], p["Y_Data"]) for p in result[month]["points"]] == [(d, factor * d) for d in days[factor]]
        assert [round(p["Y_Data"], 6) for p in result[month]["fitting"]] == [factor * d for d in days[factor]]


def test_relation_curve_gives_the_raw_pairs_of_turbine_1():
    stored_query()
    turbine_data((1, "2019-11-01 10:00:00", 5.0, 300.0), (2, "2019-11-01 10:00:00", 6.0, 400.0),
                 (1, "2019-11-01 10:10:00", 7.0, 900.0))

    result = get_json("api/RelationCurve/GetRelationCurveData?queryId=1&title=t&x_param=WindSpeed&y_param=ActivePower")

    assert result == [{"X_Data": 5.0, "Y_Data": 300.0}, {"X_Data": 7.0, "Y_Data": 900.0}]


def test_unknown_column_fails_and_the_next_request_works():
    stored_query()
    turbine_data((1, "2019-11-01 10:00:00", 5.0, 300.0))

    status, body = request("GET", "api/RelationCurve/GetRelationCurveData?queryId=1&title=t&x_param=Nope&y_param=ActivePower")
    assert status == 500 and "SqlException" in body

    assert get_json("api/RelationCurve/GetRelationCurveData?queryId=1&title=t&x_param=WindSpeed&y_param=ActivePower") == [
        {"X_Data": 5.0, "Y_Data": 300.0}]


def test_spectra_peak_at_each_turbine_sine_in_request_order():
    records = []
    for turbine, frequency in ((1, 1.0), (2, 0.5)):
        for i in range(64):
            t = i * 0.25
            records.append(dict(turbineId=turbine, ts=f"2019-11-01 00:00:{int(t):02d}.{round(t % 1 * 100):02d}",
                                accfa=math.sin(2 * math.pi * frequency * t), accss=1.0))
        # Outside the window: left out.
        records.append(dict(turbineId=turbine, ts="2019-11-02 00:00:00", accfa=100.0))
    rows("WindFramSystem", "Data_PSD", *records)

    result = get_json("api/FrequencyDomainAnalysis/GetPsdByTimeAndTurid?startTime=2019-11-01T00:00:00"
                      "&endTime=2019-11-01T01:00:00&turbineId=2,1&blad=accfa")

    assert [r["turbineId"] for r in result] == [2, 1]
    for spectrum, frequency in zip(result, (0.5, 1.0)):
        points = spectrum["points"]
        assert len(points) == 33 and points[-1]["X_Data"] == 2.0
        assert max(points, key=lambda p: p["Y_Data"])["X_Data"] == frequency


def test_distribution_shares_of_the_values_in_bins():
    values = [0, 0, 1, 4, 9, 9, 9, 10, None]
    rows("SiteData", "t_TurbDataGeneric",
         *[dict(NodeID=1, TStampOfMidPoint=f"2019-11-01 10:{i:02d}:00", WindSpeed=v) for i, v in enumerate(values)],
         dict(NodeID=2, TStampOfMidPoint="2019-11-01 10:00:00", WindSpeed=50),
         # After the controller's window, which ends on 2019-12-10: left out.
         dict(NodeID=1, TStampOfMidPoint="2019-12-11 00:00:00", WindSpeed=50))

    result = get_json("api/ParamDistribution/Get?param=WindSpeed&bin=10&turbineId=1")

    assert [p["X_Data"] for p in result] == [i + 0.5 for i in range(10)]
    assert [p["Y_Data"] for p in result] == [2 / 8, 1 / 8, 0, 0, 1 / 8, 0, 0, 0, 0, 4 / 8]
    assert math.isclose(sum(p["Y_Data"] for p in result), 1.0)
