/*
 * Checks the level's behaviour from outside: each test resets the scripts' static flags and
 * counters, builds the level, drives the runner for a number of seconds with keys held, then reads
 * positions, counts by tag, private fields and time. Objects are often placed by hand on a lane, a
 * hazard or a strip to force a trigger on the next frame. FirstByLane steps one frame at a time to
 * time the first arrival in each lane, which the interval tests compare against rounded values.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

// Each test plays a fresh level, as the start builds it, through the stand-in's runner. The scene and
// the scripts' static fields are shared, so the tests of this one class run one at a time.
public class LevelTests
{
    /// <summary>
    /// Run rounds seconds times 60, so this runs exactly one frame.
    /// </summary>
    const float Frame = 1f / 60;
    static readonly Vector3 Start = new Vector3(0, -4, 0);
    readonly Level level;

    public LevelTests()
    {
        // Resetting before the Level is built matters because its scripts' Start only runs on the
        // first Run, and would read these statics from the previous test otherwise.
        morteMetod.acontecer = moveWood.DesativaMar = false;
        moveCar.enumerador = spawnWood.WoodSpeed = 0;
        level = new Level();
    }

    Vector3 Frog
    {
        get => level.Frog.transform.position;
        set => level.Frog.transform.position = value;
    }

    static GameObject[] All(string tag) => GameObject.FindGameObjectsWithTag(tag);

    /// <summary>
    /// Only non-public instance fields are found; a public or misspelt name gives null and a
    /// NullReferenceException.
    /// </summary>
    static T Field<T>(Component script, string name) =>
        (T)script.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(script);

    /// <summary>Runs frame by frame until the given time; the time each lane's first object with the tag came, by lane y.</summary>
    static Dictionary<float, float> FirstByLane(string tag, float until)
    {
        // The time is taken before the frame runs, so an object made in frame n is recorded as
        // n/60; TryAdd keeps the first time per y, and y is compared exactly, which holds because
        // objects keep their lane's y.
        var first = new Dictionary<float, float>();
        while (Time.time < until)
        {
            float now = Time.time;
            Runner.Run(Frame);
            foreach (var thing in All(tag)) first.TryAdd(thing.transform.position.y, now);
        }
        return first;
    }

    [Fact]
    public void Frog_moves_3_units_a_second_and_1_9_times_as_far_with_shift()
    {
        Runner.Run(1, KeyCode.UpArrow);
        // 60 frames of UpArrow at 3 units a second take the frog from -4 to -1.
        Assert.Equal(-1, Frog.y, 3);
        Runner.Run(1, KeyCode.UpArrow, KeyCode.LeftShift);
        // The second second's distance divided by 3 gives the shift factor, checked to one
        // decimal.
        Assert.Equal(1.9, (Frog.y + 1) / 3, 1);
    }

    [Fact]
    public void Escape_quits()
    {
        Assert.False(Runner.Run(Frame));
        Assert.True(Runner.Run(Frame, KeyCode.Escape));
    }

    [Fact]
    public void Cars_come_at_each_lane_drive_at_their_speed_and_send_the_frog_back()
    {
        Frog = new Vector3(0, -2, 0);
        // Two seconds plus one frame lets the first wave appear, one car per spawn point, still at
        // x -12.
        Runner.Run(2 + Frame);
        var cars = All("Car");
        Assert.Equal(new[] { -2f, 0f }, cars.Select(c => c.transform.position.y));
        Assert.All(cars, c => Assert.Equal(-12, c.transform.position.x));
        Runner.Run(1);
        // After one more second each car is CarSpeed units further right.
        Assert.All(cars, c => Assert.Equal(-12 + Field<int>(c.GetComponent<moveCar>(), "CarSpeed"), c.transform.position.x, 3));
        Runner.Run(3);
        Assert.Equal(Start, Frog);
    }

    [Fact]
    public void Wheel_turns_minus_150_degrees_a_second()
    {
        Runner.Run(1);
        Assert.Equal(-150, level.Wheel.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void Logs_come_at_their_lane_intervals_and_move_at_the_shared_speed_times_their_own()
    {
        var first = FirstByLane("Wood", 2.1f);
        // Rounding to 3 places absorbs the float drift of frame times; the first logs come at 1.2
        // s in lane 8.5, 2 s in lane 10 and 1.7 s in lane 11.5.
        Assert.Equal(new[] { 1.2f, 2f, 1.7f }, new[] { first[8.5f], first[10], first[11.5f] }.Select(t => (float)System.Math.Round(t, 3)));
        Assert.InRange(spawnWood.WoodSpeed, 6, 8);
        var log = All("Wood")[0];
        // The expected step per frame is the shared WoodSpeed times this log's own speed over 60.
        float x = log.transform.position.x, speed = spawnWood.WoodSpeed * Field<float>(log.GetComponent<moveWood>(), "speed");
        Runner.Run(Frame);
        Assert.Equal(x + speed / 60, log.transform.position.x, 4);
    }

    [Fact]
    public void Water_flags_the_frog_half_a_second_after_it_enters_off_a_log()
    {
        var water = level.River.GetComponent<EnterereTriggered>();
        // At x = 8 and before the first log comes at 1.2 s, only the river box touches the frog.
        Frog = new Vector3(8, 9.25f, 0);
        Runner.Run(0.5f);
        Assert.False(water.sapoenter);
        Runner.Run(0.05f);
        Assert.True(water.sapoenter);
    }

    [Fact]
    public void Water_entered_on_a_log_leaves_the_flag_clear_and_stepping_off_clears_DesativaMar()
    {
        // By 2.7 s the log in lane 8.5 has come, so the frog can be put on it.
        Runner.Run(2.7f);
        Frog = All("Wood").First(log => log.transform.position.y == 8.5f).transform.position;
        Runner.Run(0.1f);
        Assert.True(moveWood.DesativaMar);
        Frog = new Vector3(8, 9.25f, 0);
        Runner.Run(0.6f);
        Assert.False(moveWood.DesativaMar);
        Assert.False(level.River.GetComponent<EnterereTriggered>().sapoenter);
    }

    [Fact]
    public void Bullets_come_at_their_stream_intervals_fly_25_a_second_and_send_the_frog_back()
    {
        Frog = new Vector3(0, 3, 0);
        var first = FirstByLane("Bullet", 3.1f);
        // Bullets first come at 1.5 s in lane 3, 2.5 s in lane 4 and 3 s in lane 5; the frog sits
        // in lane 3.
        Assert.Equal(new[] { 1.5f, 2.5f, 3f }, new[] { first[3], first[4], first[5] }.Select(t => (float)System.Math.Round(t, 3)));
        var bullet = All("Bullet").Last();
        float x = bullet.transform.position.x;
        Runner.Run(Frame);
        Assert.Equal(x + 25f / 60, bullet.transform.position.x, 4);
        Assert.Equal(Start, Frog);
    }

    [Fact]
    public void Frog_walking_into_the_river_strip_goes_back_to_the_start()
    {
        // The frog's 0.8 box tops out at 7.98, just under the strip's bottom edge at 8; one frame
        // of UpArrow lifts it 0.05 to 7.63, top 8.03, so it overlaps, and a second frame runs
        // before the check.
        Frog = new Vector3(-10, 7.58f, 0);
        Runner.Run(Frame, KeyCode.UpArrow);
        Runner.Run(Frame);
        Assert.Equal(Start, Frog);
    }

    [Fact]
    public void Camera_follows_the_frog_between_0_and_22_2_and_the_river_scrolls_with_time()
    {
        // Each case sets the frog and reads the camera after one frame: 5 is followed, -3 is held
        // at 0, and 30 is held at 22.2.
        foreach (var (frogY, cameraY) in new[] { (5f, 5f), (-3f, 0f), (30f, 22.2f) })
        {
            Frog = new Vector3(0, frogY, 0);
            Runner.Run(Frame);
            Assert.Equal(cameraY, level.MainCamera.transform.position.y, 4);
        }
        // Three frames have run, and the last Update saw time 2/60, so the offset is -0.07 times
        // 2/60.
        Assert.Equal(-0.07f * 2 * Frame, level.River.GetComponent<Renderer>().material.mainTextureOffset.x, 5);
    }

    [Fact]
    public void Cleaner_strip_removes_cars_logs_and_bullets_and_not_the_frog()
    {
        // By 3.05 s every lane of cars, logs and bullets has had its first arrival, so each tag
        // has objects to move onto the strip at x = 13.
        Runner.Run(3.05f);
        foreach (var thing in All("Car").Concat(All("Wood")).Concat(All("Bullet")).Append(level.Frog))
            thing.transform.position = new Vector3(13, thing.transform.position.y, 0);
        Runner.Run(Frame);
        Assert.Empty(All("Car").Concat(All("Wood")).Concat(All("Bullet")));
        Assert.Single(All("Sapo"));
    }

    [Fact]
    public void InstanceCar_moves_both_car_spawns_onto_the_marker_and_the_next_wave_comes_there()
    {
        // One frame first, so the road's Start has run before InstanceCar is called.
        Runner.Run(Frame);
        level.Road.InstanceCar();
        // The marker is the object made at (-12, -1).
        Assert.All(level.Road.carsSpawns, spawn => Assert.Equal(new Vector3(-12, -1, 0), spawn.position));
        Runner.Run(2);
        Assert.Equal(new[] { -1f, -1f }, All("Car").Select(c => c.transform.position.y));
    }

    [Fact]
    public void Two_hazards_in_one_frame_send_the_frog_back_once()
    {
        Runner.Run(3.05f);
        // Frog, a car and a bullet all share one spot, so two hazards touch the frog in the same
        // frame.
        Frog = All("Car")[0].transform.position = All("Bullet")[0].transform.position = new Vector3(5, 5, 0);
        Runner.Run(2 * Frame);
        Assert.Equal(Start, Frog);
        Assert.False(morteMetod.acontecer);
        Runner.Run(Frame, KeyCode.UpArrow);
        // The next UpArrow frame moves the frog 0.05 from -4, so it is not left stuck after the
        // double hit.
        Assert.Equal(-3.95f, Frog.y, 4);
    }

    [Theory]
    [InlineData(1, 1.5f)]
    [InlineData(2, 1.7f)]
    [InlineData(3, 2.5f)]
    [InlineData(4, 2f)]
    [InlineData(9, 2f)]
    public void Car_interval_follows_the_last_car_started(int enumerador, float interval)
    {
        moveCar.enumerador = enumerador;
        // Lane -2's first car time is read; enumerador 9 gives the same 2 s as 4.
        Assert.Equal(interval, FirstByLane("Car", 2.6f)[-2], 3);
    }

    [Fact]
    public void Logs_cars_and_bullets_touching_the_river_strip_or_a_hazard_send_nothing_back()
    {
        Runner.Run(3.05f);
        // Car and log sit on the strip at (-10, 10) together, and a bullet is placed on the second
        // car.
        All("Car")[0].transform.position = All("Wood")[0].transform.position = new Vector3(-10, 10, 0);
        All("Bullet")[0].transform.position = All("Car")[1].transform.position;
        Runner.Run(Frame);
        Assert.False(morteMetod.acontecer);
    }
}
